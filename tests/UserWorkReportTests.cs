/*
 * Tests the search, login, permission, log, print page and summary report queries of the DAOs,
 * plus the text, procedure and uniqueness helpers of GeneralDAO. Each test stores its own rows
 * under a fresh tag cut from a Guid and narrows each query with that tag or a dynamic condition,
 * so rows from other tests and earlier runs do not affect the results. SaveRefs builds the chain
 * of customer type, customer, service type and user that orders, work and complaints point at.
 * Ids, Row and Keeps read the first table of a returned DataSet by its key column. Most tests
 * store one row that matches a filter and one that does not, then check that each filter keeps the
 * first and drops the second.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GALRIVAN.Fensatro.Entities;
using Xunit;

namespace GALRIVAN.Fensatro.DAO.Tests
{
    /// <summary>
    /// The searches of users, permissions, work, orders, complaints and logs, the print page list, the summary
    /// report and GeneralDAO, on rows that each test stores itself with a unique tag.
    /// </summary>
    public class UserWorkReportTests
    {
        /// <summary>
        /// The two dates differ in day, month and year, so day, month and year filters can each
        /// tell the rows apart.
        /// </summary>
        private static readonly DateTime March15 = new DateTime(2024, 3, 15), July2023 = new DateTime(2023, 7, 1);

        /// <summary>The customer (with its type), service type and user that the rows under test point to.</summary>
        private sealed class Refs
        {
            public string Tag;
            public LoaiKH LoaiKH;
            public KhachHang KhachHang;
            public LoaiDV LoaiDV;
            public User User;
        }

        private static string NewTag()
        {
            // Twelve hex digits of a new Guid are short enough for names and codes and unique
            // enough that tags from different tests do not collide.
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static User SaveUser(string name, string department = null, Guid group = default(Guid))
        {
            // Username and password each get a fresh tag, so Login can find this one user; when no
            // group is given, IDGroupUser stays Guid.Empty.
            User user = new User { Username = "u-" + NewTag(), Password = "p-" + NewTag(), Name = name, Department = department, IDGroupUser = group };
            new UserDAO(Db.Database).Save(user);
            return user;
        }

        private static LoaiDV SaveLoaiDV(string name)
        {
            LoaiDV loaiDV = new LoaiDV { TenLoaiDV = name };
            new LoaiDVDAO(Db.Database).Save(loaiDV);
            return loaiDV;
        }

        private static Refs SaveRefs()
        {
            // The customer type is saved first because the customer needs its Id, which Save
            // assigns.
            Refs refs = new Refs { Tag = NewTag() };
            refs.LoaiKH = new LoaiKH { TenLoaiKh = "Loai-" + refs.Tag };
            new LoaiKHDAO(Db.Database).Save(refs.LoaiKH);
            refs.KhachHang = new KhachHang { IDLoaiKH = refs.LoaiKH.Id, MaKH = "Ma" + refs.Tag, TenKH = "Khach-" + refs.Tag };
            new KhachHangDAO(Db.Database).Save(refs.KhachHang);
            refs.LoaiDV = SaveLoaiDV("DV-" + refs.Tag);
            refs.User = SaveUser("Nguoi-" + refs.Tag);
            return refs;
        }

        private static List<Guid> Ids(DataSet data, string key)
        {
            // Only the first table is read, and each key cell is cast to Guid, so a DBNull key
            // throws.
            return data.Tables[0].Rows.Cast<DataRow>().Select(row => (Guid)row[key]).ToList();
        }

        private static DataRow Row(DataSet data, string key, Guid id)
        {
            // Single throws when the id is missing or appears more than once, so the lookup also
            // asserts the row comes back exactly once.
            return data.Tables[0].Rows.Cast<DataRow>().Single(row => (Guid)row[key] == id);
        }

        private static void Keeps(DataSet data, string key, Guid kept, Guid dropped)
        {
            // Other rows may be present too; only the kept id must appear and the dropped id must
            // not.
            List<Guid> ids = Ids(data, key);
            Assert.Contains(kept, ids);
            Assert.DoesNotContain(dropped, ids);
        }

        [Fact]
        public void Login_ReturnsTheUserOnlyWhenUsernameAndPasswordBothMatch()
        {
            UserDAO dao = new UserDAO(Db.Database);
            User user = SaveUser("Login-" + NewTag());

            DataSet data = dao.Login(user.Username, user.Password);

            // A matching login returns a table named User holding this user's row alone.
            Assert.Equal(user.Id, (Guid)Assert.Single(data.Tables["User"].Rows.Cast<DataRow>())["IDUser"]);
            // Each failing login gives no rows: a wrong password, the same password in upper case,
            // the password plus a trailing space, or an unknown username, so the match is exact.
            Assert.Empty(dao.Login(user.Username, "wrong").Tables[0].Rows);
            Assert.Empty(dao.Login(user.Username, user.Password.ToUpper()).Tables[0].Rows);
            Assert.Empty(dao.Login(user.Username, user.Password + " ").Tables[0].Rows);
            Assert.Empty(dao.Login("u-wrong", user.Password).Tables[0].Rows);
        }

        [Fact]
        public void SelectUserCondition_FiltersByGroupUsernameNameAndDepartment()
        {
            string tag = NewTag();
            GroupUser group = new GroupUser { GROUPUSERNAME = "Group-" + tag };
            new GroupUserDAO(Db.Database).Save(group);
            User a = SaveUser("A-" + tag, "DeptA-" + tag, group.Id), b = SaveUser("B-" + tag, "DeptB-" + tag);
            UserDAO dao = new UserDAO(Db.Database);

            // Empty strings, and null for the username, apply no filter, so both users come back
            // and the joined GROUPUSERNAME column shows the name of a's group.
            DataSet all = dao.SelectUserCondition("", null, "", "");

            Assert.Contains(b.Id, Ids(all, "IDUser"));
            Assert.Equal(group.GROUPUSERNAME, Row(all, "IDUser", a.Id)["GROUPUSERNAME"]);
            // Each filter given alone keeps one user and drops the other: group name, username,
            // name and department.
            Keeps(dao.SelectUserCondition("Group-" + tag, "", "", ""), "IDUser", a.Id, b.Id);
            Keeps(dao.SelectUserCondition("", b.Username, "", ""), "IDUser", b.Id, a.Id);
            Keeps(dao.SelectUserCondition("", "", a.Name, ""), "IDUser", a.Id, b.Id);
            Keeps(dao.SelectUserCondition("", "", "", "DeptB-" + tag), "IDUser", b.Id, a.Id);
        }

        [Fact]
        public void SelectDepartmentAll_ListsEachDepartmentOnce()
        {
            string department = "Dept-" + NewTag();
            SaveUser("D1-" + department, department);
            SaveUser("D2-" + department, department);

            DataSet data = new UserDAO(Db.Database).SelectDepartmentAll();

            // Two users share the department, and Single shows the list holds it once.
            Assert.Single(data.Tables["User"].Rows.Cast<DataRow>(), row => department.Equals(row["Department"]));
        }

        [Fact]
        public void UserPermissionSelectCondition_ReturnsTheFormsRightsGrantedDirectlyOrThroughTheGroupOnce()
        {
            string tag = NewTag(), form = "Form-" + tag;
            GroupUser group = new GroupUser { GROUPUSERNAME = "Group-" + tag };
            new GroupUserDAO(Db.Database).Save(group);
            User user = SaveUser("U-" + tag, null, group.Id), other = SaveUser("O-" + tag);
            PermissionDAO permissionDAO = new PermissionDAO(Db.Database);
            // P0 to P3 are on the form under test; P4 is on another form.
            Permission[] rights = Enumerable.Range(0, 5).Select(i => new Permission { PermissionName = "P" + i, FormName = i == 4 ? "Other-" + tag : form }).ToArray();
            foreach (Permission right in rights) permissionDAO.Save(right);
            // direct is granted to the user, viaGroup to the user's group, both to the user and to
            // the group, otherUsers only to another user, and otherForm to the user on a different
            // form.
            Permission direct = rights[0], viaGroup = rights[1], both = rights[2], otherUsers = rights[3], otherForm = rights[4];
            UserPermissionDAO dao = new UserPermissionDAO(Db.Database);
            foreach (Permission right in new[] { direct, both, otherForm }) dao.Save(new UserPermission { IDUser = user.Id, IDPermission = right.Id });
            dao.Save(new UserPermission { IDUser = other.Id, IDPermission = otherUsers.Id });
            GroupUserPermissionDAO groupDAO = new GroupUserPermissionDAO(Db.Database);
            foreach (Permission right in new[] { viaGroup, both }) groupDAO.Save(new GroupUserPermission { IDGroupUser = group.Id, IDPermission = right.Id });

            List<Guid> ids = Ids(dao.SelectCondition(user.Id, form), "IDPermission");

            // Only direct, viaGroup and both may return, each once; sorting both sides ignores
            // order, while a duplicate of both would still fail on the count.
            Assert.Equal(new[] { direct.Id, viaGroup.Id, both.Id }.OrderBy(id => id), ids.OrderBy(id => id));
        }

        [Fact]
        public void CongViecSelectCondition_FiltersByEachCondition()
        {
            Refs refs = SaveRefs();
            LoaiCV loaiCV = new LoaiCV { TenLoaiCV = "CV-" + refs.Tag };
            new LoaiCVDAO(Db.Database).Save(loaiCV);
            TinhTrangCV tinhTrang = new TinhTrangCV { TenTinhTrangCV = "TT-" + refs.Tag };
            new TinhTrangCVDAO(Db.Database).Save(tinhTrang);
            User nguoiLap = SaveUser("Lap-" + refs.Tag);
            CongViecDAO dao = new CongViecDAO(Db.Database);
            // w1 sets every reference, priority 2 and the March15 date; w2 sets none of the
            // references and differs in priority and date, so every filter must drop it.
            CongViec w1 = new CongViec { ChuDe = refs.Tag, IDKhachHangLQ = refs.KhachHang.Id, IDLoaiCV = loaiCV.Id, IDTinhTrang = tinhTrang.Id, MucUuTien = 2, NgayBatDau = March15, IDNguoiThucHien = refs.User.Id, IDNguoiLap = nguoiLap.Id };
            CongViec w2 = new CongViec { ChuDe = refs.Tag, MucUuTien = 12, NgayBatDau = July2023 };
            dao.Save(w1);
            dao.Save(w2);
            // Empty arguments apply no filter; when no dynamic condition is passed, the rows are
            // limited to this test's ChuDe.
            DataSet Find(Guid idUser = default(Guid), string tenLoaiKH = "", string maKH = "", string tenKH = "", string tenLoaiCV = "", string tenTinhTrangCV = "",
                string mucUuTien = "", string tenNguoiThucHien = "", string tenNguoiLap = "", string ngay = "", string dynamic = null)
            {
                return dao.SelectCondition(idUser, tenLoaiKH, maKH, tenKH, tenLoaiCV, tenTinhTrangCV, mucUuTien, tenNguoiThucHien, tenNguoiLap, ngay, dynamic ?? "CongViec.ChuDe = '" + refs.Tag + "'");
            }

            DataSet all = Find();

            // w2 still comes back although none of its references are set, so the search keeps
            // rows that have no matching customer, type or user.
            Assert.Contains(w2.Id, Ids(all, "IDCongViec"));
            DataRow row = Row(all, "IDCongViec", w1.Id);
            // The joined name columns on w1's row must equal the names of the saved customer,
            // customer type, work type, status, doer and creator.
            Assert.Equal(new object[] { refs.KhachHang.MaKH, refs.KhachHang.TenKH, refs.LoaiKH.TenLoaiKh, loaiCV.TenLoaiCV, tinhTrang.TenTinhTrangCV, refs.User.Name, nguoiLap.Name },
                new[] { "MaKH", "TenKH", "TenLoaiKh", "TenLoaiCV", "TenTinhTrangCV", "TenNguoiThucHien", "TenNguoiLap" }.Select(column => row[column]));
            // idUser matches w1 both through its doer and through its creator, and the date filter
            // "03/2024" is a month and year that March15 matches and July2023 does not.
            foreach (DataSet data in new[] { Find(idUser: refs.User.Id), Find(idUser: nguoiLap.Id), Find(tenLoaiKH: refs.LoaiKH.TenLoaiKh),
                Find(maKH: refs.KhachHang.MaKH), Find(tenKH: refs.KhachHang.TenKH), Find(tenLoaiCV: loaiCV.TenLoaiCV), Find(tenTinhTrangCV: tinhTrang.TenTinhTrangCV),
                Find(mucUuTien: "2"), Find(tenNguoiThucHien: refs.User.Name), Find(tenNguoiLap: nguoiLap.Name), Find(ngay: "03/2024"), Find(dynamic: "CongViec.IDCongViec = '" + w1.Id + "'") })
            {
                Keeps(data, "IDCongViec", w1.Id, w2.Id);
            }
        }

        [Fact]
        public void DonHangSelectCondition_FiltersByEachCondition()
        {
            Refs refs = SaveRefs();
            TinhTrangDonHang tinhTrang = new TinhTrangDonHang { TenTinhTrangDonHang = "TT-" + refs.Tag };
            new TinhTrangDonHangDAO(Db.Database).Save(tinhTrang);
            DonHangDAO dao = new DonHangDAO(Db.Database);
            // refs.User is the IDNguoiXuLy whose name must appear as TenNguoiXuLy; a separate user
            // is saved for IDNguoiThucHien.
            DonHang d1 = new DonHang { NoiDung = refs.Tag, IDKhachHang = refs.KhachHang.Id, IDLoaiDV = refs.LoaiDV.Id, IDTinhTrangDonHang = tinhTrang.Id, IDNguoiXuLy = refs.User.Id, IDNguoiThucHien = SaveUser("TH-" + refs.Tag).Id, NgayTiepNhan = March15 };
            DonHang d2 = new DonHang { NoiDung = refs.Tag, NgayTiepNhan = July2023 };
            dao.Save(d1);
            dao.Save(d2);
            DataSet Find(string tenLoaiKH = "", string maKH = "", string tenKH = "", string tenLoaiDV = "", string tenNguoiXuLy = "", string ngay = "", string dynamic = null)
            {
                // As in the work search, the default dynamic condition limits rows to this test's
                // NoiDung.
                return dao.SelectCondition(tenLoaiKH, maKH, tenKH, tenLoaiDV, tenNguoiXuLy, ngay, dynamic ?? "DonHang.NoiDung = '" + refs.Tag + "'");
            }

            DataSet all = Find();

            // d2 has no references set but must still appear unfiltered.
            Assert.Contains(d2.Id, Ids(all, "IDDonHang"));
            DataRow row = Row(all, "IDDonHang", d1.Id);
            Assert.Equal(new object[] { refs.KhachHang.MaKH, refs.KhachHang.TenKH, refs.LoaiKH.TenLoaiKh, refs.LoaiDV.TenLoaiDV, tinhTrang.TenTinhTrangDonHang, refs.User.Name },
                new[] { "MaKH", "TenKH", "TenLoaiKh", "TenLoaiDV", "TenTinhTrangDonHang", "TenNguoiXuLy" }.Select(column => row[column]));
            // Each filter alone, including the month and year "03/2024", must keep d1 and drop d2.
            foreach (DataSet data in new[] { Find(tenLoaiKH: refs.LoaiKH.TenLoaiKh), Find(maKH: refs.KhachHang.MaKH), Find(tenKH: refs.KhachHang.TenKH),
                Find(tenLoaiDV: refs.LoaiDV.TenLoaiDV), Find(tenNguoiXuLy: refs.User.Name), Find(ngay: "03/2024"), Find(dynamic: "DonHang.IDDonHang = '" + d1.Id + "'") })
            {
                Keeps(data, "IDDonHang", d1.Id, d2.Id);
            }
        }

        [Fact]
        public void DonHangSelectThongKe_FiltersBySoDonHangCustomerAndDate()
        {
            Refs refs = SaveRefs();
            DonHangDAO dao = new DonHangDAO(Db.Database);
            DonHang d1 = new DonHang { SoDonHang = "SoA-" + refs.Tag, IDKhachHang = refs.KhachHang.Id, NgayTiepNhan = March15 };
            DonHang d2 = new DonHang { SoDonHang = "SoB-" + refs.Tag, NgayTiepNhan = July2023 };
            dao.Save(d1);
            dao.Save(d2);
            // Both order numbers end with the tag, so this suffix pattern limits every search to
            // the test's two orders.
            string dynamic = "DonHang.SoDonHang LIKE '%" + refs.Tag + "'";
            DataSet all = dao.SelectThongKe("", "", "", "", dynamic);

            Assert.Contains(d2.Id, Ids(all, "IDDonHang"));
            Assert.Equal(refs.KhachHang.TenKH, Row(all, "IDDonHang", d1.Id)["TenKH"]);
            // Order number, customer name, customer code, a full day given as "15/03/2024" and a
            // dynamic id condition each keep d1 and drop d2.
            Keeps(dao.SelectThongKe(d1.SoDonHang, "", "", "", dynamic), "IDDonHang", d1.Id, d2.Id);
            Keeps(dao.SelectThongKe("", refs.KhachHang.TenKH, "", "", dynamic), "IDDonHang", d1.Id, d2.Id);
            Keeps(dao.SelectThongKe("", "", refs.KhachHang.MaKH, "", dynamic), "IDDonHang", d1.Id, d2.Id);
            Keeps(dao.SelectThongKe("", "", "", "15/03/2024", dynamic), "IDDonHang", d1.Id, d2.Id);
            Keeps(dao.SelectThongKe("", "", "", "", "DonHang.IDDonHang = '" + d1.Id + "'"), "IDDonHang", d1.Id, d2.Id);
        }

        [Fact]
        public void KhieuNaiSelectCondition_FiltersByEachCondition()
        {
            Refs refs = SaveRefs();
            TinhTrangKhieuNai tinhTrang = new TinhTrangKhieuNai { TenTinhTrangKhieuNai = "TT-" + refs.Tag };
            new TinhTrangKhieuNaiDAO(Db.Database).Save(tinhTrang);
            KhieuNaiDAO dao = new KhieuNaiDAO(Db.Database);
            KhieuNai k1 = new KhieuNai { NoiDung = refs.Tag, IDKhachHang = refs.KhachHang.Id, IDLoaiDV = refs.LoaiDV.Id, IDTinhTrang = tinhTrang.Id, IDNguoiThucHien = refs.User.Id, NgayTiepNhan = March15 };
            KhieuNai k2 = new KhieuNai { NoiDung = refs.Tag, NgayTiepNhan = July2023 };
            dao.Save(k1);
            dao.Save(k2);
            DataSet Find(string tenLoaiKH = "", string maKH = "", string tenKH = "", string tenLoaiDV = "", string tenTinhTrang = "", string tenNguoiThucHien = "", string ngay = "",
                string dynamic = null)
            {
                return dao.SelectCondition(tenLoaiKH, maKH, tenKH, tenLoaiDV, tenTinhTrang, tenNguoiThucHien, ngay, dynamic ?? "KhieuNai.NoiDung = '" + refs.Tag + "'");
            }

            DataSet all = Find();

            Assert.Contains(k2.Id, Ids(all, "IDKhieuNai"));
            DataRow row = Row(all, "IDKhieuNai", k1.Id);
            Assert.Equal(new object[] { refs.KhachHang.MaKH, refs.KhachHang.TenKH, refs.LoaiKH.TenLoaiKh, refs.LoaiDV.TenLoaiDV, tinhTrang.TenTinhTrangKhieuNai, refs.User.Name },
                new[] { "MaKH", "TenKH", "TenLoaiKh", "TenLoaiDV", "TenTinhTrangKhieuNai", "TenNguoiThucHien" }.Select(column => row[column]));
            // Here the date filter is the year "2024" alone, which is enough to separate March15
            // from July2023.
            foreach (DataSet data in new[] { Find(tenLoaiKH: refs.LoaiKH.TenLoaiKh), Find(maKH: refs.KhachHang.MaKH), Find(tenKH: refs.KhachHang.TenKH),
                Find(tenLoaiDV: refs.LoaiDV.TenLoaiDV), Find(tenTinhTrang: tinhTrang.TenTinhTrangKhieuNai), Find(tenNguoiThucHien: refs.User.Name), Find(ngay: "2024"), Find(dynamic: "KhieuNai.IDKhieuNai = '" + k1.Id + "'") })
            {
                Keeps(data, "IDKhieuNai", k1.Id, k2.Id);
            }
        }

        [Fact]
        public void KhieuNaiSelectThongKe_FiltersByCustomerAndDate()
        {
            Refs refs = SaveRefs();
            KhieuNaiDAO dao = new KhieuNaiDAO(Db.Database);
            KhieuNai k1 = new KhieuNai { NoiDung = refs.Tag, IDKhachHang = refs.KhachHang.Id, NgayTiepNhan = March15 };
            KhieuNai k2 = new KhieuNai { NoiDung = refs.Tag, NgayTiepNhan = July2023 };
            dao.Save(k1);
            dao.Save(k2);
            string dynamic = "KhieuNai.NoiDung = '" + refs.Tag + "'";
            DataSet all = dao.SelectThongKe("", "", "", dynamic);

            Assert.Contains(k2.Id, Ids(all, "IDKhieuNai"));
            Assert.Equal(refs.KhachHang.MaKH, Row(all, "IDKhieuNai", k1.Id)["MaKH"]);
            Keeps(dao.SelectThongKe(refs.KhachHang.TenKH, "", "", dynamic), "IDKhieuNai", k1.Id, k2.Id);
            Keeps(dao.SelectThongKe("", refs.KhachHang.MaKH, "", dynamic), "IDKhieuNai", k1.Id, k2.Id);
            // A day and month without a year, "15/03", also filters the complaint statistics.
            Keeps(dao.SelectThongKe("", "", "15/03", dynamic), "IDKhieuNai", k1.Id, k2.Id);
            Keeps(dao.SelectThongKe("", "", "", "KhieuNai.IDKhieuNai = '" + k1.Id + "'"), "IDKhieuNai", k1.Id, k2.Id);
        }

        [Fact]
        public void LogSelectCondition_ReturnsTheRowsLogsNewestFirst()
        {
            string table = "T" + NewTag();
            Guid row = Guid.NewGuid();
            LogDAO dao = new LogDAO(Db.Database);
            Log older = new Log { Table = table, IDRow = row, NgayUpdate = new DateTime(2024, 1, 1) };
            Log newer = new Log { Table = table, IDRow = row, NgayUpdate = new DateTime(2024, 1, 1, 0, 0, 0, 500) };
            // Only the first two logs have both this table and this row id; the third has another
            // row id and the fourth another table, so neither may return.
            foreach (Log log in new[] { older, newer, new Log { Table = table, IDRow = Guid.NewGuid() }, new Log { Table = table + "X", IDRow = row } })
            {
                dao.Save(log);
            }

            // newer is only 500 milliseconds later, so newest-first order depends on the stored
            // time keeping fractions of a second; the next line checks that Get returns NgayUpdate
            // with its milliseconds.
            Assert.Equal(new[] { newer.Id, older.Id }, Ids(dao.SelectCondition(table, row), "IDLog"));
            Assert.Equal(newer.NgayUpdate, dao.Get(newer.Id).NgayUpdate);
        }

        [Fact]
        public void PrintPageSelectDynamicNoImage_SelectsWithoutTheImage()
        {
            string tag = NewTag();
            PrintPageDAO dao = new PrintPageDAO(Db.Database);
            PrintPage p1 = new PrintPage { PrintPageName = tag + "-1", PageIndex = 1, ImagePath = new byte[] { 1, 2, 3 } };
            PrintPage p2 = new PrintPage { PrintPageName = tag + "-2", PageIndex = 2, ImagePath = new byte[] { 4 } };
            dao.Save(p1);
            dao.Save(p2);

            DataSet data = dao.SelectDynamicNoImage("PrintPageName LIKE '" + tag + "%'", "PageIndex DESC");

            // The order expression PageIndex DESC puts p2, with page index 2, before p1.
            Assert.Equal(new[] { p2.Id, p1.Id }, Ids(data, "IDPrintPage"));
            Assert.Equal(p1.PrintPageName, Row(data, "IDPrintPage", p1.Id)["PrintPageName"]);
            // The result has no ImagePath column at all, while the other columns are still filled.
            Assert.False(data.Tables["PrintPage"].Columns.Contains("ImagePath"));
            using (var con = Db.Open())
            using (var ts = con.BeginTransaction())
            {
                // The transactional overload runs the same kind of query on an open connection;
                // the transaction only reads and is disposed without a commit.
                Assert.Equal(new[] { p1.Id }, Ids(dao.SelectDynamicNoImage("PrintPageName = '" + p1.PrintPageName + "'", "", con, ts), "IDPrintPage"));
            }
        }

        [Fact]
        public void BaoCaoTongHop_CountsEachServiceTypeWithinTheDates()
        {
            Refs refs = SaveRefs();
            LoaiDV other = SaveLoaiDV("DV2-" + refs.Tag);
            DateTime from = new DateTime(2024, 3, 1), to = new DateTime(2024, 3, 31);
            HopDongDAO hopDongDAO = new HopDongDAO(Db.Database);
            // For refs.LoaiDV the contracts signed on from and on to fall in the range and the
            // third does not, so two are new; only the third is liquidated within the range; the
            // total 100 + 50 = 150 comes from the new contracts only, not the 1000 of the third.
            foreach (HopDong hopDong in new[] {
                new HopDong { IDLoaiDV = refs.LoaiDV.Id, NgayKy = from, TienDV = 100 },
                new HopDong { IDLoaiDV = refs.LoaiDV.Id, NgayKy = to, TienDV = 50, NgayThanhLy = from.AddDays(-1) },
                new HopDong { IDLoaiDV = refs.LoaiDV.Id, NgayKy = to.AddDays(1), TienDV = 1000, NgayThanhLy = March15 },
                new HopDong { IDLoaiDV = other.Id, NgayKy = March15, TienDV = 7 } })
            {
                hopDongDAO.Save(hopDong);
            }
            DonHangDAO donHangDAO = new DonHangDAO(Db.Database);
            donHangDAO.Save(new DonHang { IDLoaiDV = refs.LoaiDV.Id, NgayTiepNhan = March15 });
            donHangDAO.Save(new DonHang { IDLoaiDV = refs.LoaiDV.Id, NgayTiepNhan = July2023 });
            // Ten hours into the last day still counts, so the end date covers its whole day:
            // March15 and this order make 2, while July2023 is outside.
            donHangDAO.Save(new DonHang { IDLoaiDV = refs.LoaiDV.Id, NgayTiepNhan = to.AddHours(10) });
            KhieuNaiDAO khieuNaiDAO = new KhieuNaiDAO(Db.Database);
            khieuNaiDAO.Save(new KhieuNai { IDLoaiDV = refs.LoaiDV.Id, NgayTiepNhan = to });
            khieuNaiDAO.Save(new KhieuNai { IDLoaiDV = refs.LoaiDV.Id, NgayTiepNhan = to.AddDays(1) });
            // The complaints on to and on from count and the one a day after to does not, giving
            // 2.
            khieuNaiDAO.Save(new KhieuNai { IDLoaiDV = refs.LoaiDV.Id, NgayTiepNhan = from });

            DataSet data = new ReportDAO(Db.Database).BaoCaoTongHop(from, to);

            string[] columns = { "SoHopDongMoi", "SoHopDongThanhLy", "TongTienDV", "SoDonHang", "SoKhieuNai" };
            DataRow mine = Row(data, "IDLoaiDV", refs.LoaiDV.Id), others = Row(data, "IDLoaiDV", other.Id);
            Assert.Equal(refs.LoaiDV.TenLoaiDV, mine["TenLoaiDV"]);
            // Counts and the money total may come back as different numeric types, so each is
            // converted to double; other has one new contract worth 7 and nothing else.
            Assert.Equal(new[] { 2.0, 1, 150, 2, 2 }, columns.Select(column => Convert.ToDouble(mine[column])));
            Assert.Equal(new[] { 1.0, 0, 7, 0, 0 }, columns.Select(column => Convert.ToDouble(others[column])));
        }

        [Fact]
        public void GeneralExecuteDataSet_RunsTextWithParametersAndStoredProcedures()
        {
            GeneralDAO dao = new GeneralDAO(Db.Database);
            LoaiDV mine = SaveLoaiDV("DV-" + NewTag()), another = SaveLoaiDV("DV-" + NewTag());
            // SQLType 0 runs SQL as a text query with @ID bound from the parameter list; SQLType 1
            // calls the named stored procedure with its where and order parameters.
            PrintDataSource text = new PrintDataSource { PrintDataSourceName = "Text", SQL = "SELECT IDLoaiDV, TenLoaiDV FROM LoaiDV WHERE IDLoaiDV = @ID", SQLType = 0 };
            text.Parameters.Add(new PrintParameter { PrintParameterName = "@ID", Value = mine.Id.ToString() });
            PrintDataSource procedure = new PrintDataSource { PrintDataSourceName = "Procedure", SQL = "usp_SelectLoaiDVDynamic", SQLType = 1 };
            procedure.Parameters.Add(new PrintParameter { PrintParameterName = "@WhereCondition", Value = "TenLoaiDV = '" + mine.TenLoaiDV + "'" });
            procedure.Parameters.Add(new PrintParameter { PrintParameterName = "@OrderByExpression", Value = "" });

            // Each result table is named after the data source's PrintDataSourceName.
            DataTable byText = dao.ExecuteDataSet(text).Tables["Text"], byProcedure = dao.ExecuteDataSet(procedure).Tables["Procedure"];

            Assert.Equal(mine.TenLoaiDV, Assert.Single(byText.Rows.Cast<DataRow>())["TenLoaiDV"]);
            Assert.Equal(mine.Id, (Guid)Assert.Single(byProcedure.Rows.Cast<DataRow>())["IDLoaiDV"]);
        }

        [Fact]
        public void GeneralCheckUnique_WithEquals()
        {
            string tag = NewTag();
            LoaiDV mine = SaveLoaiDV("A-" + tag), taken = SaveLoaiDV("B-" + tag);
            bool CheckUnique(string value, List<string> values)
            {
                // Checks value against the TenLoaiDV column of LoaiDV with the given operator,
                // leaving out the row whose IDLoaiDV is mine.Id, and also against the given list
                // of values.
                return new GeneralDAO(Db.Database).CheckUnique(value, "TenLoaiDV", "LoaiDV", "IDLoaiDV", mine.Id, values, "=");
            }

            // Another row already has this name, so it is not unique.
            Assert.False(CheckUnique(taken.TenLoaiDV, null));
            // mine's own name is allowed because its row is left out, and the list does not
            // contain it.
            Assert.True(CheckUnique(mine.TenLoaiDV, new List<string> { "C-" + tag }));
            // A value in the list is not unique even though no row has it.
            Assert.False(CheckUnique("C-" + tag, new List<string> { "C-" + tag }));
            // An empty value counts as unique even when the list holds an empty string.
            Assert.True(CheckUnique("", new List<string> { "" }));
        }

        [Fact]
        public void GeneralCheckUnique_WithLike_ConcatenatesThePattern()
        {
            string tag = NewTag();
            LoaiDV mine = SaveLoaiDV("Hải Âu " + tag), taken = SaveLoaiDV("Sao Biển " + tag);
            bool CheckUnique(string value)
            {
                return new GeneralDAO(Db.Database).CheckUnique(value, "TenLoaiDV", "LoaiDV", "IDLoaiDV", mine.Id, null, "like");
            }

            // With like, "Biển" plus the tag matches the end of taken's name, so it counts as
            // taken; "Âu" plus the tag matches only mine, which is left out, and "Mây" plus the
            // tag matches nothing.
            Assert.False(CheckUnique("Biển " + tag));
            Assert.True(CheckUnique("Âu " + tag));
            Assert.True(CheckUnique("Mây " + tag));
        }
    }
}
