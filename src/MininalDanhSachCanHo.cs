/*
 * An XPO business object describing one apartment, with its project code, apartment code, leader,
 * seller and a chain of commission amounts derived from a few stored inputs. Each derived getter
 * recomputes its value from other properties on every read, rounds it to whole units, writes it
 * into its backing field and returns it. Later figures read earlier ones, so one read pulls the
 * whole chain: base commission, total before VAT, VAT, total with VAT, the share received, the
 * held-back share, the amount payable and the amount still outstanding. Advances and payments are
 * summed from two associated child collections. Setters on derived properties only change the
 * backing field, which the next read overwrites.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System;
using System.Linq;
using DorvoVio.Module.BusinessObjects;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;
using Syvarel.Module.BusinessObjects.QuanLyHHMG;

namespace Syvarel.Module.BusinessObjects.QuanLyCanHo
{
    [DefaultClassOptions]
    [NavigationItem("Mininal")]
    [XafDisplayName("Danh sách Căn hộ")]
    [DefaultProperty("MaCanHo")]
    public class MininalDanhSachCanHo : MasterBaseObject
    {
        public MininalDanhSachCanHo(Session session)
            : base(session)
        {

        }
        /// <summary>
        /// Sets the default VAT rate of 10% before the base call. XPO runs AfterConstruction for
        /// newly created objects, not for ones loaded from the database, so stored rates are not
        /// reset.
        /// </summary>
        public override void AfterConstruction()
        {
            tyLeVAT = 0.1;
            base.AfterConstruction();
        }

        private string duAn;
        [XafDisplayName("Mã dự án")]
        [DetailViewLayout("Thông tin chung", 0)]
        [Size(100)]
        public string DuAn
        {
            get { return duAn; }
            set { SetPropertyValue("DuAn", ref duAn, value); }
        }

        private string maCanHo;
        [XafDisplayName("Mã căn hộ")]
        [DetailViewLayout("Thông tin chung", 0)]
        [Size(100)]
        public string MaCanHo
        {
            get { return maCanHo; }
            set { SetPropertyValue("MaCanHo", ref maCanHo, value); }
        }

        MininalDanhSachNhanVien leader;
        [XafDisplayName("Leader")]
        [DetailViewLayout("Thông tin chung", 0)]
        public MininalDanhSachNhanVien Leader
        {
            get { return leader; }
            set { SetPropertyValue("Leader", ref leader, value); }
        }

        /// <summary>
        /// Unlike Leader, this reference is one end of a named association, so the seller's record
        /// holds the matching collection of apartments.
        /// </summary>
        MininalDanhSachNhanVien saller;
        [XafDisplayName("Seller")]
        [DetailViewLayout("Thông tin chung", 0)]
        [Association("DanhSachNhanVien-MininalDanhSachCanHo")]
        public MininalDanhSachNhanVien Saller
        {
            get { return saller; }
            set { SetPropertyValue("Saller", ref saller, value); }
        }

        decimal giaTriTinhHHMG;
        [XafDisplayName("Giá trị tính HHMG")]
        [DetailViewLayout("Thông tin chung", 0)]
        public decimal GiaTriTinhHHMG
        {
            get { return giaTriTinhHHMG; }
            set { SetPropertyValue("GiaTriTinhHHMG", ref giaTriTinhHHMG, value); }
        }

        double tyLeHoaHong;
        [XafDisplayName("Tỷ lệ HHMG")]
        [DetailViewLayout("Thông tin chung", 0)]

        public double TyLeHoaHong
        {
            get { return tyLeHoaHong; }
            set { SetPropertyValue("TyLeHoaHong", ref tyLeHoaHong, value); }
        }
        decimal hHMGChuaVAT;
        [XafDisplayName("HHMG chưa VAT")]
        [NonPersistent]
        [DetailViewLayout("Thông tin chung", 0)]

        public decimal HHMGChuaVAT
        {
            // Rate times base value, for example 0.02 × 1,000,000,000 = 20,000,000. The double
            // rate is cast to decimal first. Math.Round with zero digits uses banker's rounding,
            // so x.5 goes to the nearest even integer. The field is assigned directly, without
            // change notification.
            get { return hHMGChuaVAT=Math.Round((decimal)TyLeHoaHong *GiaTriTinhHHMG,0); }
            set { SetPropertyValue("HHMGChuaVAT", ref hHMGChuaVAT, value); }
        }

        decimal giamTruVinclubChuaVat;
        [XafDisplayName("Giảm trừ Vinclub chưa VAT")]
        [DetailViewLayout("Thông tin chung", 0)]
        public decimal GiamTruVinclubChuaVat
        {
            get { return giamTruVinclubChuaVat; }
            set { SetPropertyValue("GiamTruVinclubChuaVat", ref giamTruVinclubChuaVat, value); }
        }
        decimal hoaHongBoSung;
        [XafDisplayName("Hoa hồng bổ sung")]
        [DetailViewLayout("Thông tin chung", 0)]
        public decimal HoaHongBoSung
        {
            get { return hoaHongBoSung; }
            set { SetPropertyValue("HoaHongBoSung", ref hoaHongBoSung, value); }
        }
        decimal tongHHMGVaHHMGBoSungChuaVAT;
        [XafDisplayName("Tổng HHMG và HH bổ sung chưa VAT")]
        [DetailViewLayout("Thông tin chung", 0)]

        public decimal TongHHMGVaHHMGBoSungChuaVAT
        {
            // Base commission minus the deduction plus the extra commission, for example
            // 20,000,000 − 1,000,000 + 500,000 = 19,500,000. This property has no NonPersistent
            // attribute, but its getter still ignores any stored value and recomputes.
            get { return tongHHMGVaHHMGBoSungChuaVAT = Math.Round(HHMGChuaVAT - GiamTruVinclubChuaVat + HoaHongBoSung, 0); }
            set { SetPropertyValue("TongHHMGVaHHMGBoSungChuaVAT", ref tongHHMGVaHHMGBoSungChuaVAT, value); }
        }

        double tyLeVAT;
        [XafDisplayName("Tỷ lệ VAT")]
        [DetailViewLayout("Thông tin chung", 0)]

        public double TyleVAT
        {
            get { return tyLeVAT; }
            set { SetPropertyValue("TyleVAT", ref tyLeVAT, value); }
        }
        decimal vAT;

        [XafDisplayName("VAT")]
        [NonPersistent]
        [DetailViewLayout("Thông tin chung", 0)]
        public decimal VAT
        {
            // Applies the rate to the pre-VAT total: 19,500,000 × 0.1 = 1,950,000.
            get { return vAT = Math.Round(TongHHMGVaHHMGBoSungChuaVAT * (decimal)TyleVAT,0); }
            set { SetPropertyValue("VAT", ref vAT, value); }
        }
        decimal tongHHMGVaHHBSGomVAT;
        [XafDisplayName("Tổng HHMG và HH bổ sung gồm VAT")]
        [NonPersistent]
        [DetailViewLayout("Thông tin chung", 0)]

        public decimal TongHHMGVaHHBSGomVAT
        {
            // Pre-VAT total plus VAT, for example 19,500,000 + 1,950,000 = 21,450,000.
            get { return tongHHMGVaHHBSGomVAT = Math.Round(TongHHMGVaHHMGBoSungChuaVAT + VAT, 0); }
            set { SetPropertyValue("TongHHMGVaHHBSGomVAT", ref tongHHMGVaHHBSGomVAT, value); }
        }
        double tyLeNhan;
        [XafDisplayName("Tỷ lệ nhận")]
        [DetailViewLayout("Thông tin chung", 0)]
        public double TyLeNhan
        {
            get { return tyLeNhan; }
            set { SetPropertyValue("TyLeNhan", ref tyLeNhan, value); }
        }

        decimal soTienHHNhanDotNayGomVAT;
        [XafDisplayName("Số tiền HH nhận đợt này bao gồm VAT")]
        [NonPersistent]
        [DetailViewLayout("Thông tin chung", 0)]
        public decimal SoTienHHNhanDotNayGomVAT
        {
            // Share of the VAT-inclusive total paid in this round. TyLeNhan is a fraction, so 0.5
            // × 21,450,000 = 10,725,000. No other property in this class reads this value.
            get { return soTienHHNhanDotNayGomVAT = Math.Round((decimal)TyLeNhan * TongHHMGVaHHBSGomVAT, 0); }
            set { SetPropertyValue("SoTienHHNhanDotNayGomVAT", ref soTienHHNhanDotNayGomVAT, value); }
        }
        double tyLeGiuLai;
        [XafDisplayName("Tỷ lệ giữ lại")]
        [DetailViewLayout("Thông tin chung", 0)]

        public double TyLeGiuLai
        {
            get { return tyLeGiuLai; }
            set { SetPropertyValue("TyLeGiuLai", ref tyLeGiuLai, value); }
        }
        decimal soTienGiuLaiTruocThue;
        [NonPersistent]
        [DetailViewLayout("Thông tin chung", 0)]
        [XafDisplayName("Số tiền giữ lại trước thuế")]
        public decimal SoTienGiuLaiTruocThue
        {
            // The held-back amount is taken from the pre-VAT total, not the VAT-inclusive one:
            // 0.05 × 19,500,000 = 975,000.
            get { return soTienGiuLaiTruocThue = Math.Round((decimal)TyLeGiuLai * TongHHMGVaHHMGBoSungChuaVAT,0); }
            set { SetPropertyValue("SoTienGiuLaiTruocThue", ref soTienGiuLaiTruocThue, value); }
        }

        decimal tongTienTamUng;
        [NonPersistent]
        [DetailViewLayout("Thông tin chung", 0)]
        [XafDisplayName("Tổng tiền tạm ứng")]
        public decimal TongTienTamUng
        {
            get
            {
                // Sums SoTien over the advance history, which loads the collection. An empty
                // collection gives 0. The sum is not rounded.
                return tongTienTamUng = MininalLichSuUngTien.Sum(a => a.SoTien);
            }
            set { SetPropertyValue("TongTienTamUng", ref tongTienTamUng, value); }
        }

        decimal soTienPhaiTraChoSeller;
        [XafDisplayName("Số tiền phải trả cho Seller")]
        [DetailViewLayout("Thông tin chung", 0)]

        public decimal SoTienPhaiTraChoSeller
        {
            // Pre-VAT total minus advances and the held-back amount: 19,500,000 − 3,000,000 −
            // 975,000 = 15,525,000. Nothing stops the result from going negative when advances are
            // large.
            get { return soTienPhaiTraChoSeller = Math.Round(TongHHMGVaHHMGBoSungChuaVAT - TongTienTamUng - SoTienGiuLaiTruocThue,0); }
            set { SetPropertyValue("SoTienPhaiTraChoSeller", ref soTienPhaiTraChoSeller, value); }
        }
        decimal soTienDaChiTraChoSeller;
        [XafDisplayName("Số tiền đã trả cho Seller")]
        [DetailViewLayout("Thông tin chung", 0)]
        [NonPersistent]
        public decimal SoTienDaChiTraChoSeller
        {
            // Sums SoTien over the payment history. With no payments the result is 0.
            get { return soTienDaChiTraChoSeller = MininalLichSuChiTraHHMG.Sum(a => a.SoTien); }
            set { SetPropertyValue("SoTienDaChiTraChoSeller", ref soTienDaChiTraChoSeller, value); }
        }
        decimal soTienConLaiPhaiTraChoSeller;
        [XafDisplayName("Số tiền còn lại phải trả cho Seller")]
        [DetailViewLayout("Thông tin chung", 0)]

        public decimal SoTienConLaiPhaiTraChoSeller
        {
            // Amount payable minus what has already been paid, for example 15,525,000 − 5,000,000
            // = 10,525,000. Reading it recomputes the whole chain above plus both collection sums.
            get { return soTienConLaiPhaiTraChoSeller = Math.Round(SoTienPhaiTraChoSeller - SoTienDaChiTraChoSeller,0); }
            set { SetPropertyValue("SoTienConLaiPhaiTraChoSeller", ref soTienConLaiPhaiTraChoSeller, value); }
        }

        private string ghiChu;
        [XafDisplayName("Ghi chú")]
        [DetailViewLayout("Thông tin chung", 0)]
        [Size(100)]
        public string GhiChu
        {
            get { return ghiChu; }
            set { SetPropertyValue("GhiChu", ref ghiChu, value); }
        }
        /// <summary>
        /// XPO pairs this collection with the reference on MininalLichSuChiTraHHMG that carries the
        /// same association name. The two names must stay identical.
        /// </summary>
        [Association("DanhSachCanHo-LichSuThanhToanHHMG")]
        [XafDisplayName("Lịch sử chi trả")]
        public XPCollection<MininalLichSuChiTraHHMG> MininalLichSuChiTraHHMG
        {
            get { return GetCollection<MininalLichSuChiTraHHMG>("MininalLichSuChiTraHHMG"); }
        }
        /// <summary>
        /// Advances linked by this association feed TongTienTamUng, which in turn lowers the amount
        /// payable to the seller.
        /// </summary>
        [Association("DanhSachCanHo-LichSuUngTien")]
        [XafDisplayName("Lịch sử ứng tiền")]
        public XPCollection<MininalLichSuUngTien> MininalLichSuUngTien
        {
            get { return GetCollection<MininalLichSuUngTien>("MininalLichSuUngTien"); }
        }

    }
}
