using DevExpress.Xpo;

namespace DorvoVio.Module.BusinessObjects
{
    /// <summary>
    /// The module's persistent base class.
    /// </summary>
    public class MasterBaseObject : XPObject
    {
        public MasterBaseObject(Session session)
            : base(session)
        {

        }
    }
}
