/*
 * Models an employee whose apartment list is stored nowhere on the employee. It is resolved from
 * the apartments whose reference, under the same association name, points at this employee.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DorvoVio.Module.BusinessObjects;
using Syvarel.Module.BusinessObjects.QuanLyCanHo;

namespace Syvarel.Module.BusinessObjects.QuanLyHHMG
{
    /// <summary>
    /// An employee, seller or leader, with the apartments it sells.
    /// </summary>
    public class MininalDanhSachNhanVien : MasterBaseObject
    {
        public MininalDanhSachNhanVien(Session session)
            : base(session)
        {

        }

        [Association("DanhSachNhanVien-MininalDanhSachCanHo")]
        [XafDisplayName("Danh sách căn hộ")]
        public XPCollection<MininalDanhSachCanHo> MininalDanhSachCanHo
        {
            // The string must equal the property's own name, because that name is how the
            // association attribute is found.
            get { return GetCollection<MininalDanhSachCanHo>("MininalDanhSachCanHo"); }
        }
    }
}
