/*
 * Checks the apartment's commission figures, its seller balance drawn from its own advance and
 * payment records, that it is listed under its seller only, and that no two properties share a
 * caption.
 */
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using Syvarel.Module.BusinessObjects.QuanLyCanHo;
using Syvarel.Module.BusinessObjects.QuanLyHHMG;
using Xunit;

public class MininalDanhSachCanHoTests
{
    /// <summary>
    /// xUnit makes a new instance of the class for each test, so each test gets an empty session
    /// and its sums never include another test's records.
    /// </summary>
    readonly Session session = new Session();

    MininalDanhSachCanHo NewCanHo()
    {
        return new MininalDanhSachCanHo(session)
        {
            GiaTriTinhHHMG = 1_000_000_000m,
            TyLeHoaHong = 0.02,
            GiamTruVinclubChuaVat = 2_000_000m,
            HoaHongBoSung = 1_000_000m,
            TyLeNhan = 0.5,
            TyLeGiuLai = 0.1,
        };
    }

    [Fact]
    public void NewApartmentWorksOutCommissionWithDefaultVat()
    {
        var canHo = NewCanHo();

        Assert.Equal(0.1, canHo.TyleVAT);
        // The expected figures fit 1,000,000,000 × 0.02 = 20,000,000, minus GiamTruVinclubChuaVat
        // and plus HoaHongBoSung = 19,000,000, then 10% VAT 1,900,000, a total of 20,900,000, and
        // half of that, 10,450,000.
        Assert.Equal(20_000_000m, canHo.HHMGChuaVAT);
        Assert.Equal(19_000_000m, canHo.TongHHMGVaHHMGBoSungChuaVAT);
        Assert.Equal(1_900_000m, canHo.VAT);
        Assert.Equal(20_900_000m, canHo.TongHHMGVaHHBSGomVAT);
        Assert.Equal(10_450_000m, canHo.SoTienHHNhanDotNayGomVAT);
        Assert.Equal(1_900_000m, canHo.SoTienGiuLaiTruocThue);
    }

    [Fact]
    public void SellerBalanceComesFromTheApartmentsOwnRecords()
    {
        var canHo = NewCanHo();
        var other = NewCanHo();
        new MininalLichSuUngTien(session) { SoTien = 3_000_000m, MininalDanhSachCanHo = canHo };
        new MininalLichSuUngTien(session) { SoTien = 2_000_000m, MininalDanhSachCanHo = canHo };
        new MininalLichSuChiTraHHMG(session) { SoTien = 4_000_000m, MininalDanhSachCanHo = canHo };
        // This advance belongs to other and must not count toward canHo's 5,000,000.
        new MininalLichSuUngTien(session) { SoTien = 7_000_000m, MininalDanhSachCanHo = other };
        var empty = NewCanHo();

        Assert.Equal(5_000_000m, canHo.TongTienTamUng);
        Assert.Equal(12_100_000m, canHo.SoTienPhaiTraChoSeller);
        Assert.Equal(4_000_000m, canHo.SoTienDaChiTraChoSeller);
        // 8,100,000 is 12,100,000 less the 4,000,000 payment.
        Assert.Equal(8_100_000m, canHo.SoTienConLaiPhaiTraChoSeller);
        // An apartment with no records sums to zero.
        Assert.Equal(0m, empty.TongTienTamUng);
        Assert.Equal(0m, empty.SoTienDaChiTraChoSeller);
    }

    [Fact]
    public void ApartmentIsListedUnderItsSellerNotItsLeader()
    {
        var seller = new MininalDanhSachNhanVien(session);
        var leader = new MininalDanhSachNhanVien(session);
        var canHo = NewCanHo();
        canHo.Saller = seller;
        canHo.Leader = leader;

        // Both references point at an employee, so the lookup tells them apart only by association
        // name. The test expects only Saller to share the name on the employee's list.
        Assert.Equal(new[] { canHo }, seller.MininalDanhSachCanHo);
        Assert.Empty(leader.MininalDanhSachCanHo);
    }

    [Fact]
    public void EachPropertyCarriesItsOwnCaption()
    {
        var captions = typeof(MininalDanhSachCanHo).GetProperties()
            .Select(p => p.GetCustomAttribute<XafDisplayNameAttribute>()?.DisplayName)
            .Where(c => c != null).ToList();

        // Properties without a caption are dropped before comparing, so only duplicate captions
        // fail.
        Assert.Equal(captions.Count, captions.Distinct().Count());
    }
}
