/*
 * Checks the DAOs' searches, lists and statistics by storing rows through the same DAOs and
 * reading back the DataSet each query returns. Every test runs in one order: it stores the rows
 * that others point to first (classifications, offices, contracts), sets their Ids on the
 * dependent rows, makes one query, and asserts through Col and Row on the first table of the
 * result. Put is the only writer here, and it passes a null transaction to Save. No test deletes
 * what it stores, so other rows stay in the tables, and the asserts check only the presence,
 * absence or single occurrence of the test's own Ids, never total counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using GALRIVAN.Interface;
using Xunit;

namespace GALRIVAN.Fensatro.DAO.Tests
{
    /// <summary>
    /// The searches and statistics of customers, contracts and appendices (the usp_extend_* procedures of
    /// db/extend_customers.sql). Each test stores its own rows, with values made unique by a Guid fragment,
    /// and looks only at those rows.
    /// </summary>
    public class CustomerContractSearchTests
    {
        /// <summary>
        /// Set once, when the class is first used, and shared by every DAO the tests build.
        /// </summary>
        private static readonly IDatabase D = Db.Database;

        private static string U()
        {
            // The first 8 of the 32 hex digits of a new Guid, so names such as "KH " + U() differ
            // from test to test and from run to run.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Returns the instance it was given, so whatever Save sets on it, such as the Id the tests
        /// read next, reaches the caller.
        /// </summary>
        private static T Put<T>(IDAO<T> dao, T entity)
        {
            using (var con = Db.Open())
            {
                // With no transaction, nothing in the test groups the saves; the using block
                // disposes the value from Db.Open() as soon as Save returns.
                dao.Save(entity, con, null);
            }
            return entity;
        }

        private static KhachHang Customer(KhachHang k)
        {
            return Put(new KhachHangDAO(D), k);
        }

        private static HopDong Contract(HopDong h)
        {
            return Put(new HopDongDAO(D), h);
        }

        /// <summary>
        /// Values of the column in the first table, in row order. An empty list, when no row
        /// matches, makes DoesNotContain pass and Contains or Single fail.
        /// </summary>
        private static List<object> Col(DataSet ds, string column)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column]).ToList();
        }

        private static DataRow Row(DataSet ds, string column, Guid id)
        {
            // Single throws when no row or more than one row matches. Guid.Equals(object) is true
            // only for a boxed equal Guid, so the column must come back as Guid and not as text.
            return ds.Tables[0].Rows.Cast<DataRow>().Single(r => id.Equals(r[column]));
        }

        // Customers and contacts

        [Fact]
        public void KhachHangSelectCondition_KeepsCustomersWithAMatchingContact_Once()
        {
            string u = U();
            // Both customers share a name, so only the contact filter can separate them.
            KhachHang a = Customer(new KhachHang { TenKH = "KH " + u }), b = Customer(new KhachHang { TenKH = "KH " + u });
            var dao = new NguoiLienHeDAO(D);
            Put(dao, new NguoiLienHe { IDKhachHang = a.Id, HoTen = "Lien " + u + " 1" });
            Put(dao, new NguoiLienHe { IDKhachHang = a.Id, HoTen = "Lien " + u + " 2" });
            // "Other " + u does not contain "Lien " + u, so b's only contact must not match.
            Put(dao, new NguoiLienHe { IDKhachHang = b.Id, HoTen = "Other " + u });

            var ids = Col(new KhachHangDAO(D).SelectCondition("", "", "", "", "", "", "Lien " + u), "IDKhachHang");

            // xUnit's Assert.Single with a value requires exactly one equal item: a has two
            // matching contacts and must still show up once.
            Assert.Single(ids, a.Id);
            Assert.DoesNotContain(b.Id, ids);
        }

        [Fact]
        public void KhachHangSelectThongKe_FiltersByClassification()
        {
            string u = U();
            var pl1 = Put(new PhanLoaiKH1DAO(D), new PhanLoaiKH1 { TenPhanLoaiKH1 = "PL1 " + u });
            // b has no classification, so a filter by name must drop it.
            KhachHang a = Customer(new KhachHang { IDPhanLoaiKH1 = pl1.Id }), b = Customer(new KhachHang());

            DataSet ds = new KhachHangDAO(D).SelectThongKe("PL1 " + u, "", "", "", 0, 0, 0, 0);

            Assert.Equal("PL1 " + u, Row(ds, "IDKhachHang", a.Id)["TenPhanLoaiKH1"]);
            Assert.DoesNotContain(b.Id, Col(ds, "IDKhachHang"));
        }

        [Fact]
        public void KhachHangSearchAdvance_KeepsCustomersWithAMatchingAccount_Once()
        {
            string u = U();
            KhachHang a = Customer(new KhachHang()), b = Customer(new KhachHang());
            // Each tuple gets its own contract and CPlus appendix, so a reaches two matching
            // accounts through two separate contracts.
            foreach (var (k, account) in new[] { (a, "ACC " + u + " 1"), (a, "ACC " + u + " 2"), (b, "Other " + u) })
            {
                var pl = Put(new PLCplusDAO(D), new PLCplus { IDHopDong = Contract(new HopDong { IDKhachHang = k.Id }).Id });
                Put(new PLCPlusAccountDAO(D), new PLCPlusAccount { IDPLCPlus = pl.Id, Account = account });
            }

            var ids = Col(new KhachHangDAO(D).SearchAdvance("", "", "", "", "", "ACC " + u), "IDKhachHang");

            // Two matching accounts for a must not yield two rows for a.
            Assert.Single(ids, a.Id);
            Assert.DoesNotContain(b.Id, ids);
        }

        [Fact]
        public void KhachHangSelectTinh_ListsTheProvincesOfCustomersOnce()
        {
            string u = U();
            var dao = new TinhDAO(D);
            // The unused province has no customer and must be left out even though its name also
            // starts with "Tinh " + u.
            Tinh used = Put(dao, new Tinh { TenTinh = "Tinh " + u }), unused = Put(dao, new Tinh { TenTinh = "Tinh " + u + " x" });
            Customer(new KhachHang { DiaChiIDTinh = used.Id });
            Customer(new KhachHang { DiaChiIDTinh = used.Id });

            var ids = Col(new KhachHangDAO(D).SelectTinh(), "IDTinh");

            // Two customers share the used province, yet it is listed once.
            Assert.Single(ids, used.Id);
            Assert.DoesNotContain(unused.Id, ids);
        }

        [Fact]
        public void NguoiLienHeSelectCondition_ListsThatCustomersContacts()
        {
            string u = U();
            var chucVu = Put(new ChucVuDAO(D), new ChucVu { TenChucVu = "CV " + u });
            var dao = new NguoiLienHeDAO(D);
            // Only mine has a position, so the row must carry its TenChucVu, found through
            // IDChucVu.
            var mine = Put(dao, new NguoiLienHe { IDKhachHang = Customer(new KhachHang()).Id, IDChucVu = chucVu.Id });
            var other = Put(dao, new NguoiLienHe { IDKhachHang = Customer(new KhachHang()).Id });

            DataSet ds = dao.SelectCondition(mine.IDKhachHang);

            Assert.Equal("CV " + u, Row(ds, "IDNguoiLienHe", mine.Id)["TenChucVu"]);
            Assert.DoesNotContain(other.Id, Col(ds, "IDNguoiLienHe"));
        }

        // Contracts and appendices

        [Fact]
        public void HopDongSelectCondition_KeepsContractsWithAMatchingAppendixSoPL()
        {
            string u = U();
            // The two contracts get different appendix types, so the search covers a PLVTDHangHai
            // appendix and rejects b's CPlus one by its SoPL.
            HopDong a = Contract(new HopDong()), b = Contract(new HopDong());
            Put(new PLVTDHangHaiDAO(D), new PLVTDHangHai { IDHopDong = a.Id, SoPL = "SPL " + u });
            Put(new PLCplusDAO(D), new PLCplus { IDHopDong = b.Id, SoPL = "Other " + u });

            var ids = Col(new HopDongDAO(D).SelectCondition("", "", "", "", "SPL " + u, "", ""), "IDHopDong");

            Assert.Single(ids, a.Id);
            Assert.DoesNotContain(b.Id, ids);
        }

        [Fact]
        public void HopDongSelectPLCondition_FiltersEachAppendixTableByContract()
        {
            string u = U();
            // The contract numbers differ only in the suffix, so a filter on "A" must keep a's
            // appendices and drop b's.
            HopDong a = Contract(new HopDong { SoHopDong = "HD " + u + " A" }), b = Contract(new HopDong { SoHopDong = "HD " + u + " B" });
            var mmsi = new PLMMSIDAO(D);
            var vt02 = new PLVT02DAO(D);
            Guid mmsiA = Put(mmsi, new PLMMSI { IDHopDong = a.Id }).Id, mmsiB = Put(mmsi, new PLMMSI { IDHopDong = b.Id }).Id;
            Guid vt02A = Put(vt02, new PLVT02 { IDHopDong = a.Id }).Id, vt02B = Put(vt02, new PLVT02 { IDHopDong = b.Id }).Id;
            var dao = new HopDongDAO(D);

            // The last argument names the appendix table. The same call is made for two tables,
            // and each result's Id column is named after its table.
            DataSet ms = dao.SelectPLCondition("", "", "", "HD " + u + " A", "", "", "PLMMSI");
            DataSet vs = dao.SelectPLCondition("", "", "", "HD " + u + " A", "", "", "PLVT02");

            Assert.Equal("HD " + u + " A", Row(ms, "IDPLMMSI", mmsiA)["SoHopDong"]);
            Assert.DoesNotContain(mmsiB, Col(ms, "IDPLMMSI"));
            Assert.Equal("HD " + u + " A", Row(vs, "IDPLVT02", vt02A)["SoHopDong"]);
            Assert.DoesNotContain(vt02B, Col(vs, "IDPLVT02"));
        }

        [Fact]
        public void HopDongSelectPLMMSIThongKe_FiltersByTheRegisteringOffice()
        {
            string u = U();
            var office = Put(new CoQuanDAO(D), new CoQuan { TenCoQuan = "CQ " + u });
            var dao = new PLMMSIDAO(D);
            // The same office, as the registering one of a and as the inspecting one of b.
            Guid a = Put(dao, new PLMMSI { IDCQDangKy = office.Id }).Id, b = Put(dao, new PLMMSI { IDCoQuanDangKiem = office.Id }).Id;

            // The office's name goes in the place of the registering office. a, registered there,
            // must be kept, and b, which only has it as inspecting office, must be dropped.
            var ids = Col(new HopDongDAO(D).SelectPLMMSIThongKe("", "", "", 0, 0, "", "CQ " + u, ""), "IDPLMMSI");

            Assert.Contains(a, ids);
            Assert.DoesNotContain(b, ids);
        }

        [Fact]
        public void HopDongSelectPLIMNThongKe_NgayCapSoFiltersNgayCap()
        {
            var dao = new PLIMNDAO(D);
            Guid a = Put(dao, new PLIMN { NgayCap = new DateTime(2032, 3, 15) }).Id;
            // b's NgayCap is one day after the filter day, and only its NgayHoaMang equals it, so
            // keeping a and dropping b shows that the filter reads NgayCap alone.
            Guid b = Put(dao, new PLIMN { NgayCap = new DateTime(2032, 3, 16), NgayHoaMang = new DateTime(2032, 3, 15) }).Id;

            // The date filter is passed as day/month/year text.
            var ids = Col(new HopDongDAO(D).SelectPLIMNThongKe("", "", "", "", "", "15/03/2032", "", "", ""), "IDPLIMN");

            Assert.Contains(a, ids);
            Assert.DoesNotContain(b, ids);
        }

        [Fact]
        public void HopDongSelectPLVT02ThongKe_FiltersBySigningSite()
        {
            string u = U();
            var site = Put(new SiteDAO(D), new Site { TenSite = "Site " + u });
            var dao = new PLVT02DAO(D);
            // The site is reached only through the contract's IDDonViKy, not through the appendix
            // itself.
            Guid a = Put(dao, new PLVT02 { IDHopDong = Contract(new HopDong { IDDonViKy = site.Id }).Id }).Id;
            Guid b = Put(dao, new PLVT02 { IDHopDong = Contract(new HopDong()).Id }).Id;

            DataSet ds = new HopDongDAO(D).SelectPLVT02ThongKe("Site " + u, "", "", "");

            Assert.Equal("Site " + u, Row(ds, "IDPLVT02", a)["TenSite"]);
            Assert.DoesNotContain(b, Col(ds, "IDPLVT02"));
        }

        [Fact]
        public void HopDongSelectPLVTHangHaiThongKe_NgayThanhLyFiltersTheAppendixDate()
        {
            DateTime d1 = new DateTime(2034, 5, 6), d2 = new DateTime(2034, 5, 7);
            var dao = new PLVTDHangHaiDAO(D);
            // The dates are crossed: a's appendix and b's contract carry d1, so the filter on d1
            // must read the appendix's NgayThanhLy and not the contract's.
            Guid a = Put(dao, new PLVTDHangHai { NgayThanhLy = d1, IDHopDong = Contract(new HopDong { NgayThanhLy = d2 }).Id }).Id;
            Guid b = Put(dao, new PLVTDHangHai { NgayThanhLy = d2, IDHopDong = Contract(new HopDong { NgayThanhLy = d1 }).Id }).Id;

            var ids = Col(new HopDongDAO(D).SelectPLVTHangHaiThongKe("", "", "06/05/2034", ""), "IDPLVTDHangHai");

            Assert.Contains(a, ids);
            Assert.DoesNotContain(b, ids);
        }

        [Fact]
        public void HopDongSelectAccountThongKe_NgayKyFiltersTheCPlusAppendixDate()
        {
            DateTime d1 = new DateTime(2035, 7, 8), d2 = new DateTime(2035, 7, 9);
            // Builds contract, CPlus appendix and account in that order, each pointing to the one
            // before it, and returns the account's Id.
            Guid Account(DateTime plNgayKy, DateTime hdNgayKy)
            {
                var pl = Put(new PLCplusDAO(D), new PLCplus { NgayKy = plNgayKy, IDHopDong = Contract(new HopDong { NgayKy = hdNgayKy }).Id });
                return Put(new PLCPlusAccountDAO(D), new PLCPlusAccount { IDPLCPlus = pl.Id }).Id;
            }
            // Crossed dates again: only a's appendix was signed on d1, while b's contract was.
            Guid a = Account(d1, d2), b = Account(d2, d1);

            var ids = Col(new HopDongDAO(D).SelectAccountThongKe("", "08/07/2035", "", ""), "IDPLCPlusAccount");

            Assert.Contains(a, ids);
            Assert.DoesNotContain(b, ids);
        }

        [Fact]
        public void HopDongSelectPLKhacThongKe_GuiHoaDonFiltersTheContractsInvoiceFlag()
        {
            var dao = new PLKhacDAO(D);
            // IDHopdong is this entity's own spelling of the contract key.
            Guid a = Put(dao, new PLKhac { IDHopdong = Contract(new HopDong { DaGuiHoaDon = 1 }).Id }).Id;
            Guid b = Put(dao, new PLKhac { IDHopdong = Contract(new HopDong { DaGuiHoaDon = 0 }).Id }).Id;

            // The flag filter is passed as text; "1" must match DaGuiHoaDon = 1 and not 0.
            var ids = Col(new HopDongDAO(D).SelectPLKhacThongKe("", "", "", "1", ""), "IDPLKhac");

            Assert.Contains(a, ids);
            Assert.DoesNotContain(b, ids);
        }

        [Fact]
        public void HopDongSelectPLKyThuatThietBiThongKe_NgayHetHanFiltersTheContractDate()
        {
            var dao = new PLKyThuatThietBiDAO(D);
            // b's expiry date is one day later than the filter day, so only an exact day match
            // keeps a.
            Guid a = Put(dao, new PLKyThuatThietBi { IDHopDong = Contract(new HopDong { NgayHetHan = new DateTime(2036, 1, 2) }).Id }).Id;
            Guid b = Put(dao, new PLKyThuatThietBi { IDHopDong = Contract(new HopDong { NgayHetHan = new DateTime(2036, 1, 3) }).Id }).Id;

            var ids = Col(new HopDongDAO(D).SelectPLKyThuatThietBiThongKe("", "", "02/01/2036", "", "", ""), "IDPLKyThuatThietBi");

            Assert.Contains(a, ids);
            Assert.DoesNotContain(b, ids);
        }

        [Fact]
        public void HopDongSelectLoaiDV_ListsTheServiceTypesOfContractsOnce()
        {
            string u = U();
            var dao = new LoaiDVDAO(D);
            // As with provinces, a service type no contract uses must be absent, and a used one
            // listed once.
            LoaiDV used = Put(dao, new LoaiDV { TenLoaiDV = "DV " + u }), unused = Put(dao, new LoaiDV { TenLoaiDV = "DV " + u + " x" });
            Contract(new HopDong { IDLoaiDV = used.Id });
            Contract(new HopDong { IDLoaiDV = used.Id });

            var ids = Col(new HopDongDAO(D).SelectLoaiDV(), "IDLoaiDV");

            Assert.Single(ids, used.Id);
            Assert.DoesNotContain(unused.Id, ids);
        }

        [Fact]
        public void LoaiPLSelectCondition_ListsTypesWithTheirServiceName()
        {
            string u = U();
            var loaiDV = Put(new LoaiDVDAO(D), new LoaiDV { TenLoaiDV = "DV " + u });
            var dao = new LoaiPLDAO(D);
            // b has no service type, so it checks that a type with a missing reference is still
            // listed.
            Guid a = Put(dao, new LoaiPL { IDLoaiDV = loaiDV.Id }).Id, b = Put(dao, new LoaiPL()).Id;

            DataSet ds = dao.SelectCondition();

            Assert.Equal("DV " + u, Row(ds, "IDLoaiPL", a)["TenLoaiDV"]);
            // A missing reference yields DBNull.Value in the joined name column, not an empty
            // string.
            Assert.Equal(DBNull.Value, Row(ds, "IDLoaiPL", b)["TenLoaiDV"]);
        }

        [Fact]
        public void TienDichVuSelectCondition_ListsNewestFirstWithTheTypeName()
        {
            string u = U();
            var loaiPL = Put(new LoaiPLDAO(D), new LoaiPL { TenLoaiPL = "LPL " + u });
            var dao = new TienDichVuDAO(D);
            // Both share one type and differ only in Ngay, by one day, so the order comes from
            // Ngay.
            Guid older = Put(dao, new TienDichVu { IDLoaiPL = loaiPL.Id, Ngay = new DateTime(2001, 1, 1) }).Id;
            Guid newer = Put(dao, new TienDichVu { IDLoaiPL = loaiPL.Id, Ngay = new DateTime(2001, 1, 2) }).Id;

            DataSet ds = dao.SelectCondition();
            var ids = Col(ds, "IDTienDichVu");

            // Compares positions in the returned row order: the newer row must come first.
            Assert.True(ids.IndexOf(newer) < ids.IndexOf(older));
            Assert.Equal("LPL " + u, Row(ds, "IDTienDichVu", older)["TenLoaiPL"]);
        }

        [Fact]
        public void PLMMSISelectPhuongTienCuuSinh_ListsEachValueOnce()
        {
            string u = U();
            var dao = new PLMMSIDAO(D);
            Put(dao, new PLMMSI { PhuongTienCuuSinh = "PTCS " + u });
            Put(dao, new PLMMSI { PhuongTienCuuSinh = "PTCS " + u });
            // The empty value must not appear among the distinct values.
            Put(dao, new PLMMSI { PhuongTienCuuSinh = "" });

            var values = Col(dao.SelectPhuongTienCuuSinh(), "PhuongTienCuuSinh");

            Assert.Single(values, "PTCS " + u);
            Assert.DoesNotContain("", values);
        }

        [Fact]
        public void EPIRBSelectCondition_ListsThatAppendixsBeacons()
        {
            var mmsi = new PLMMSIDAO(D);
            var dao = new EPIRBDAO(D);
            Guid m = Put(mmsi, new PLMMSI()).Id;
            // b hangs under a second, new PLMMSI, so filtering on m must drop it.
            Guid a = Put(dao, new EPIRB { IDPLMMSI = m }).Id, b = Put(dao, new EPIRB { IDPLMMSI = Put(mmsi, new PLMMSI()).Id }).Id;

            var ids = Col(dao.SelectCondition(m), "IDEPIRB");

            Assert.Contains(a, ids);
            Assert.DoesNotContain(b, ids);
        }

        // The rules shared by the searches and statistics

        [Fact]
        public void EmptyFilters_KeepEveryRow_EvenWithoutReferences()
        {
            string u = U();
            var loaiKH = Put(new LoaiKHDAO(D), new LoaiKH { TenLoaiKh = "LKH " + u });
            var tinh = Put(new TinhDAO(D), new Tinh { TenTinh = "Tinh " + u });
            KhachHang a = Customer(new KhachHang { IDLoaiKH = loaiKH.Id, DiaChiIDTinh = tinh.Id }), b = Customer(new KhachHang());

            // Unset filters are passed both as "" and as null, and both must mean "no filter".
            DataSet ds = new KhachHangDAO(D).SelectCondition("", null, "", null, "", null, "");

            DataRow row = Row(ds, "IDKhachHang", a.Id);
            Assert.Equal("LKH " + u, row["TenLoaiKh"]);
            Assert.Equal("Tinh " + u, row["TenTinh"]);
            // b has neither type nor province, and its presence shows that missing references do
            // not drop a row.
            Assert.Contains(b.Id, Col(ds, "IDKhachHang"));
        }

        [Fact]
        public void DateFilter_MatchesMonthAndYear()
        {
            // b is signed in the next month, so "03/2031" (month/year) must keep a only.
            HopDong a = Contract(new HopDong { NgayKy = new DateTime(2031, 3, 15) }), b = Contract(new HopDong { NgayKy = new DateTime(2031, 4, 3) });

            var ids = Col(new HopDongDAO(D).SelectCondition("", "", "", "", "", "", "03/2031"), "IDHopDong");

            Assert.Contains(a.Id, ids);
            Assert.DoesNotContain(b.Id, ids);
        }

        [Fact]
        public void RangeFilter_IncludesItsLowerEnd_AndDenZeroSetsNoUpperBound()
        {
            KhachHang a = Customer(new KhachHang { SLNhanVien = 1234567 }), b = Customer(new KhachHang { SLNhanVien = 1234566 });

            // The lower bound, 1234567, keeps a at exactly 1234567 and drops b at 1234566. The
            // upper bound is 0: if it were applied, a (1234567 > 0) would be dropped, so keeping a
            // shows that 0 means no upper bound.
            var ids = Col(new KhachHangDAO(D).SelectThongKe("", "", "", "", 1234567, 0, 0, 0), "IDKhachHang");

            Assert.Contains(a.Id, ids);
            Assert.DoesNotContain(b.Id, ids);
        }

        [Fact]
        public void DynamicCondition_IsAddedToTheFilters()
        {
            string u = U();
            // Both contracts share SoHopDong, so the number filter alone would keep both
            // appendices.
            HopDong a = Contract(new HopDong { SoHopDong = "HD " + u }), b = Contract(new HopDong { SoHopDong = "HD " + u });
            var dao = new PLMMSIDAO(D);
            Guid pa = Put(dao, new PLMMSI { IDHopDong = a.Id }).Id, pb = Put(dao, new PLMMSI { IDHopDong = b.Id }).Id;

            // The sixth argument is raw SQL text built around a's Id, and it is the only thing
            // that excludes pb.
            var ids = Col(new HopDongDAO(D).SelectPLCondition("", "", "", "HD " + u, "", $"HopDong.IDHopDong = '{a.Id}'", "PLMMSI"), "IDPLMMSI");

            Assert.Contains(pa, ids);
            Assert.DoesNotContain(pb, ids);
        }
    }
}
