using System;
using System.Data;
using GALRIVAN.Data;
using GALRIVAN.Fensatro.DAO;
using GALRIVAN.Fensatro.Entities;

namespace GALRIVAN.Fensatro.Example
{
    /// <summary>
    /// Saves two customer types and a customer through their DAOs, reads them back and asks for
    /// the next customer code. The database is the one that the setting FENSATRO_DB names.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            MariaDbDatabase db = new MariaDbDatabase();
            LoaiKHDAO loaiKHDAO = new LoaiKHDAO(db);
            KhachHangDAO khachHangDAO = new KhachHangDAO(db);

            LoaiKH company = new LoaiKH { TenLoaiKh = "Doanh nghiệp", LinhVuc = "Hàng hải" };
            LoaiKH person = new LoaiKH { TenLoaiKh = "Cá nhân", LinhVuc = "Thủy sản" };
            loaiKHDAO.Save(company);
            loaiKHDAO.Save(person);
            KhachHang customer = new KhachHang
            {
                IDLoaiKH = company.Id, MaKH = "0041", TenKH = "Công ty Vận tải Biển Đông",
                DiaChi = "12 Trần Phú, Hải Phòng", SLNhanVien = 120, DoanhThuNam = 2500000
            };
            khachHangDAO.Save(customer);

            KhachHang read = khachHangDAO.Get(customer.Id);
            Console.WriteLine("Get: {0} {1}, {2}, {3} staff", read.MaKH, read.TenKH, read.DiaChi, read.SLNhanVien);
            foreach (DataRow row in loaiKHDAO.SelectDynamic("", "TenLoaiKh").Tables["LoaiKH"].Rows)
            {
                Console.WriteLine("LoaiKH: {0} ({1})", row["TenLoaiKh"], row["LinhVuc"]);
            }
            Console.WriteLine("Next MaKH: {0}", khachHangDAO.GetNextMaKH());
        }
    }
}
