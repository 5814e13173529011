// Does XAF's part for one apartment: creates the objects and prints what its detail view would show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using Syvarel.Module.BusinessObjects.QuanLyCanHo;
using Syvarel.Module.BusinessObjects.QuanLyHHMG;

// Each object below joins this session's list when it is created, and association lookups search
// that list, so no collection is filled by hand.
var session = new Session();
var seller = new MininalDanhSachNhanVien(session);
var leader = new MininalDanhSachNhanVien(session);
var canHo = new MininalDanhSachCanHo(session)
{
    DuAn = "DA01",
    MaCanHo = "A-1203",
    GhiChu = "Đã ký hợp đồng",
    Saller = seller,
    Leader = leader,
    GiaTriTinhHHMG = 1_000_000_000m,
    TyLeHoaHong = 0.02,
    GiamTruVinclubChuaVat = 2_000_000m,
    HoaHongBoSung = 1_000_000m,
    TyLeNhan = 0.5,
    TyLeGiuLai = 0.1,
};
// These records are kept in no variable: creating one adds it to the session, and its apartment
// reference alone ties it to canHo.
new MininalLichSuUngTien(session) { SoTien = 3_000_000m, MininalDanhSachCanHo = canHo };
new MininalLichSuUngTien(session) { SoTien = 2_000_000m, MininalDanhSachCanHo = canHo };
new MininalLichSuChiTraHHMG(session) { SoTien = 4_000_000m, MininalDanhSachCanHo = canHo };

Console.OutputEncoding = System.Text.Encoding.UTF8;
// GetProperties returns properties in no guaranteed order, so sorting by MetadataToken keeps the
// printed order stable.
foreach (var property in typeof(MininalDanhSachCanHo).GetProperties().OrderBy(p => p.MetadataToken))
{
    var caption = property.GetCustomAttribute<XafDisplayNameAttribute>()?.DisplayName;
    object value = property.GetValue(canHo);
    // References and collections such as Saller are skipped. A null string is skipped too, since
    // null passes none of the is tests.
    if (caption == null || !(value is string || value is decimal || value is double))
        continue;
    // N0 with the invariant culture prints 1_000_000_000m as 1,000,000,000.
    Console.WriteLine($"{caption}: {(value is decimal amount ? amount.ToString("N0", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture))}");
}
Console.WriteLine($"Số căn hộ trong danh sách của Seller: {seller.MininalDanhSachCanHo.Count()}");
