/*
 * Records one commission payment as an amount plus the apartment it belongs to. The
 * "DanhSachCanHo-LichSuThanhToanHHMG" association lets the apartment side find its payments. The
 * tests expect one 4,000,000 payment to show as the apartment's SoTienDaChiTraChoSeller.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DorvoVio.Module.BusinessObjects;
using Syvarel.Module.BusinessObjects.QuanLyCanHo;

namespace Syvarel.Module.BusinessObjects.QuanLyHHMG
{
    /// <summary>
    /// A commission payment to the seller on one apartment.
    /// </summary>
    public class MininalLichSuChiTraHHMG : MasterBaseObject
    {
        public MininalLichSuChiTraHHMG(Session session)
            : base(session)
        {

        }

        decimal soTien;
        [XafDisplayName("Số tiền")]
        public decimal SoTien
        {
            get { return soTien; }
            set { SetPropertyValue("SoTien", ref soTien, value); }
        }

        MininalDanhSachCanHo mininalDanhSachCanHo;
        [XafDisplayName("Căn hộ")]
        [Association("DanhSachCanHo-LichSuThanhToanHHMG")]
        public MininalDanhSachCanHo MininalDanhSachCanHo
        {
            get { return mininalDanhSachCanHo; }
            // A record whose apartment stays null belongs to no apartment's payments.
            set { SetPropertyValue("MininalDanhSachCanHo", ref mininalDanhSachCanHo, value); }
        }
    }
}
