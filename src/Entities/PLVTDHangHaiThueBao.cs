/*
 * Holds one row of table PLVTDHangHaiThueBao as plain settable properties.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLVTDHangHaiThueBao; Id is its key column IDPLVTDHangHaiThueBao.
    /// </summary>
    public class PLVTDHangHaiThueBao
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Named like PLVTDHangHai's key column, so a PLVTDHangHai's Id fits here.
        /// </summary>
        public Guid IDPLVTDHangHai { get; set; }
        public string TenTau { get; set; }
        public string BienSoTau { get; set; }
        public DateTime NgayCapPhepTanSo { get; set; }
        public Guid IDLoaiPhuongTien { get; set; }
        public string NguoiSuDung { get; set; }
        /// <summary>
        /// IDChucDanh and IDLoaiPhuongTien match the key column names of ChucDanh and
        /// LoaiPhuongTien.
        /// </summary>
        public Guid IDChucDanh { get; set; }
        public string SoThueBao { get; set; }
        public Guid IDHinhThucDichVu { get; set; }
        public string SoDTLienLacs { get; set; }
        public string GhiChu { get; set; }
    }
}
