-- The usp_extend_* procedures of customers, contracts and their appendices (KhachHangDAO, HopDongDAO
-- and the appendix DAOs).

DELIMITER //

CREATE PROCEDURE usp_extend_GetNextMaKH()
BEGIN
    -- One more than the largest code made only of digits, as wide as that code at least.
    SELECT IFNULL((
        SELECT LPAD(CAST(MaKH AS UNSIGNED) + 1,
                    GREATEST(CHAR_LENGTH(MaKH), CHAR_LENGTH(CAST(MaKH AS UNSIGNED) + 1)), '0')
        FROM KhachHang
        WHERE MaKH REGEXP '^[0-9]+$'
        ORDER BY CAST(MaKH AS UNSIGNED) DESC
        LIMIT 1), '1') AS MaKH;
END //

-- Customers and contacts

CREATE PROCEDURE usp_extend_SelectKhachHangCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `TenGDQuocTe` TEXT,
    IN `DiaChi` TEXT, IN `TenTinh` TEXT, IN `TenNguoiLienHe` TEXT)
BEGIN
    SELECT KhachHang.*, LoaiKH.TenLoaiKh, Tinh.TenTinh
    FROM KhachHang
    LEFT JOIN LoaiKH ON LoaiKH.IDLoaiKH = KhachHang.IDLoaiKH
    LEFT JOIN Tinh ON Tinh.IDTinh = KhachHang.DiaChiIDTinh
    WHERE fn_TextHas(LoaiKH.TenLoaiKh, TenLoaiKH) AND fn_TextHas(KhachHang.MaKH, MaKH)
      AND fn_TextHas(KhachHang.TenKH, TenKH) AND fn_TextHas(KhachHang.TenGDQuocTe, TenGDQuocTe)
      AND fn_TextHas(KhachHang.DiaChi, DiaChi) AND fn_TextHas(Tinh.TenTinh, TenTinh)
      AND (IFNULL(TenNguoiLienHe, '') = '' OR KhachHang.IDKhachHang IN (
          SELECT NguoiLienHe.IDKhachHang FROM NguoiLienHe
          WHERE NguoiLienHe.HoTen LIKE CONCAT('%', TenNguoiLienHe, '%')));
END //

CREATE PROCEDURE usp_extend_SelectKhachHangThongKe(
    IN `TenPhanLoaiKH1` TEXT, IN `TenPhanLoaiKH2` TEXT, IN `TenLoaiKH` TEXT, IN `TenTinh` TEXT,
    IN `SLNVTu` INT, IN `SLNVDen` INT, IN `DoanhThuNamTu` DOUBLE, IN `DoanhThuNamDen` DOUBLE)
BEGIN
    SELECT KhachHang.*, PhanLoaiKH1.TenPhanLoaiKH1, PhanLoaiKH2.TenPhanLoaiKH2, LoaiKH.TenLoaiKh, Tinh.TenTinh
    FROM KhachHang
    LEFT JOIN PhanLoaiKH1 ON PhanLoaiKH1.IDPhanLoaiKH1 = KhachHang.IDPhanLoaiKH1
    LEFT JOIN PhanLoaiKH2 ON PhanLoaiKH2.IDPhanLoaiKH2 = KhachHang.IDPhanLoaiKH2
    LEFT JOIN LoaiKH ON LoaiKH.IDLoaiKH = KhachHang.IDLoaiKH
    LEFT JOIN Tinh ON Tinh.IDTinh = KhachHang.DiaChiIDTinh
    WHERE fn_TextHas(PhanLoaiKH1.TenPhanLoaiKH1, TenPhanLoaiKH1)
      AND fn_TextHas(PhanLoaiKH2.TenPhanLoaiKH2, TenPhanLoaiKH2)
      AND fn_TextHas(LoaiKH.TenLoaiKh, TenLoaiKH) AND fn_TextHas(Tinh.TenTinh, TenTinh)
      AND fn_InRange(KhachHang.SLNhanVien, SLNVTu, SLNVDen)
      AND fn_InRange(KhachHang.DoanhThuNam, DoanhThuNamTu, DoanhThuNamDen);
END //

CREATE PROCEDURE usp_extend_SelectKhachHangSearchAdvance(
    IN `MaKH` TEXT, IN `TenKH` TEXT, IN `TenTau` TEXT, IN `MMSI` TEXT, IN `IMN` TEXT, IN `Account` TEXT)
BEGIN
    -- What each customer's appendices hold: one row per appendix (or IMN or account) of its contracts.
    WITH PL AS (
        SELECT HopDong.IDKhachHang, X.TenTau, X.MMSI, X.IMN, X.Account
        FROM HopDong JOIN (
            SELECT PLMMSI.IDHopDong, PLMMSI.TenTau, PLMMSI.MMSI, NULL AS IMN, NULL AS Account FROM PLMMSI
            UNION ALL SELECT PLInmarsat.IDHopDong, PLInmarsat.TenTau, NULL, PLInmarsat.IMN, NULL FROM PLInmarsat
            UNION ALL SELECT PLVT02.IDHopDong, PLVT02.TenTau, NULL, PLVT02.IMN, NULL FROM PLVT02
            UNION ALL SELECT PLVTDHangHai.IDHopDong, PLVTDHangHai.TenTau, NULL, NULL, NULL FROM PLVTDHangHai
            UNION ALL SELECT PLKyThuat.IDHopDong, PLKyThuat.TenTau, NULL, NULL, NULL FROM PLKyThuat
            UNION ALL SELECT PLInmarsat.IDHopDong, NULL, NULL, PLInmarsatIMN.IMN, NULL
                FROM PLInmarsatIMN JOIN PLInmarsat ON PLInmarsat.IDPLInmarsat = PLInmarsatIMN.IDPLInmarsat
            UNION ALL SELECT PLIMN.IDHopDong, NULL, NULL, PLIMNDichVu.IMN, NULL
                FROM PLIMNDichVu JOIN PLIMN ON PLIMN.IDPLIMN = PLIMNDichVu.IDPLIMN
            UNION ALL SELECT PLCplus.IDHopDong, NULL, NULL, NULL, PLCPlusAccount.Account
                FROM PLCPlusAccount JOIN PLCplus ON PLCplus.IDPLCplus = PLCPlusAccount.IDPLCPlus
        ) X ON X.IDHopDong = HopDong.IDHopDong)
    SELECT KhachHang.*, LoaiKH.TenLoaiKh, Tinh.TenTinh
    FROM KhachHang
    LEFT JOIN LoaiKH ON LoaiKH.IDLoaiKH = KhachHang.IDLoaiKH
    LEFT JOIN Tinh ON Tinh.IDTinh = KhachHang.DiaChiIDTinh
    WHERE fn_TextHas(KhachHang.MaKH, MaKH) AND fn_TextHas(KhachHang.TenKH, TenKH)
      AND (IFNULL(TenTau, '') = '' OR KhachHang.IDKhachHang IN (SELECT PL.IDKhachHang FROM PL WHERE PL.TenTau LIKE CONCAT('%', TenTau, '%')))
      AND (IFNULL(MMSI, '') = '' OR KhachHang.IDKhachHang IN (SELECT PL.IDKhachHang FROM PL WHERE PL.MMSI LIKE CONCAT('%', MMSI, '%')))
      AND (IFNULL(IMN, '') = '' OR KhachHang.IDKhachHang IN (SELECT PL.IDKhachHang FROM PL WHERE PL.IMN LIKE CONCAT('%', IMN, '%')))
      AND (IFNULL(Account, '') = '' OR KhachHang.IDKhachHang IN (SELECT PL.IDKhachHang FROM PL WHERE PL.Account LIKE CONCAT('%', Account, '%')));
END //

CREATE PROCEDURE usp_extend_SelectKhachHangTinh()
BEGIN
    SELECT Tinh.IDTinh, Tinh.TenTinh FROM Tinh
    WHERE Tinh.IDTinh IN (SELECT KhachHang.DiaChiIDTinh FROM KhachHang)
    ORDER BY Tinh.TenTinh;
END //

CREATE PROCEDURE usp_extend_SelectNguoiLienCondition(IN `IDKhachHang` CHAR(36))
BEGIN
    SELECT NguoiLienHe.*, ChucVu.TenChucVu, PhongBan.TenPhongBan, LoaiLienHe.TenLoaiLienHe
    FROM NguoiLienHe
    LEFT JOIN ChucVu ON ChucVu.IDChucVu = NguoiLienHe.IDChucVu
    LEFT JOIN PhongBan ON PhongBan.IDPhongBan = NguoiLienHe.IDPhongBan
    LEFT JOIN LoaiLienHe ON LoaiLienHe.IDLoaiLienHe = NguoiLienHe.IDLoaiLienHe
    WHERE NguoiLienHe.IDKhachHang = IDKhachHang
    ORDER BY NguoiLienHe.HoTen;
END //

-- Contracts

CREATE PROCEDURE usp_extend_SelectHopDongCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `SoPL` TEXT,
    IN `TenLoaiDV` TEXT, IN `NgayKy` TEXT)
BEGIN
    SELECT HopDong.*, KhachHang.MaKH, KhachHang.TenKH, LoaiKH.TenLoaiKh, LoaiDV.TenLoaiDV
    FROM HopDong
    LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
    LEFT JOIN LoaiKH ON LoaiKH.IDLoaiKH = KhachHang.IDLoaiKH
    LEFT JOIN LoaiDV ON LoaiDV.IDLoaiDV = HopDong.IDLoaiDV
    WHERE fn_TextHas(LoaiKH.TenLoaiKh, TenLoaiKH) AND fn_TextHas(KhachHang.MaKH, MaKH)
      AND fn_TextHas(KhachHang.TenKH, TenKH) AND fn_TextHas(HopDong.SoHopDong, SoHD)
      AND fn_TextHas(LoaiDV.TenLoaiDV, TenLoaiDV) AND fn_DateHas(HopDong.NgayKy, NgayKy)
      AND (IFNULL(SoPL, '') = '' OR HopDong.IDHopDong IN (
                SELECT PLCplus.IDHopDong FROM PLCplus WHERE PLCplus.SoPL LIKE CONCAT('%', SoPL, '%')
          UNION SELECT PLInmarsat.IDHopDong FROM PLInmarsat WHERE PLInmarsat.SoPL LIKE CONCAT('%', SoPL, '%')
          UNION SELECT PLVT02.IDHopDong FROM PLVT02 WHERE PLVT02.SoPL LIKE CONCAT('%', SoPL, '%')
          UNION SELECT PLVTDHangHai.IDHopDong FROM PLVTDHangHai WHERE PLVTDHangHai.SoPL LIKE CONCAT('%', SoPL, '%')));
END //

CREATE PROCEDURE usp_extend_SelectHopDongLoaiDV()
BEGIN
    SELECT LoaiDV.IDLoaiDV, LoaiDV.TenLoaiDV, LoaiDV.TablePhuLuc FROM LoaiDV
    WHERE LoaiDV.IDLoaiDV IN (SELECT HopDong.IDLoaiDV FROM HopDong)
    ORDER BY LoaiDV.TenLoaiDV;
END //

-- Appendices that point at a contract: the rows with their contract's SoHopDong and NgayKy (named
-- NgayKyHopDong where the appendix has a NgayKy of its own) and its customer; NgayKy filters the contract's.
-- One procedure per appendix table, each running usp_extend_SelectPLConditionOf on its own table.

CREATE PROCEDURE usp_extend_SelectPLConditionOf(
    IN PL TEXT, IN NgayKyAs TEXT,
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT ', PL, '.*, HopDong.SoHopDong, HopDong.NgayKy AS ', NgayKyAs, ', KhachHang.MaKH, KhachHang.TenKH, LoaiKH.TenLoaiKh
         FROM ', PL, '
         LEFT JOIN HopDong ON HopDong.IDHopDong = ', PL, '.IDHopDong
         LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
         LEFT JOIN LoaiKH ON LoaiKH.IDLoaiKH = KhachHang.IDLoaiKH
         WHERE fn_TextHas(LoaiKH.TenLoaiKh, ?) AND fn_TextHas(KhachHang.MaKH, ?) AND fn_TextHas(KhachHang.TenKH, ?)
           AND fn_TextHas(HopDong.SoHopDong, ?) AND fn_DateHas(HopDong.NgayKy, ?)', fn_AndDynamic(Dynamic));
    EXECUTE IMMEDIATE statement USING TenLoaiKH, MaKH, TenKH, SoHD, NgayKy;
END //

CREATE PROCEDURE usp_extend_SelectPLCplusCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLCplus', 'NgayKyHopDong', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

CREATE PROCEDURE usp_extend_SelectPLIMNCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLIMN', 'NgayKy', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

CREATE PROCEDURE usp_extend_SelectPLInmarsatCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLInmarsat', 'NgayKyHopDong', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

CREATE PROCEDURE usp_extend_SelectPLKhacCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLKhac', 'NgayKy', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

CREATE PROCEDURE usp_extend_SelectPLKyThuatCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLKyThuat', 'NgayKy', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

CREATE PROCEDURE usp_extend_SelectPLKyThuatThietBiCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLKyThuatThietBi', 'NgayKy', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

CREATE PROCEDURE usp_extend_SelectPLMMSICondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLMMSI', 'NgayKy', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

CREATE PROCEDURE usp_extend_SelectPLVT02Condition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLVT02', 'NgayKyHopDong', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

CREATE PROCEDURE usp_extend_SelectPLVTDHangHaiCondition(
    IN `TenLoaiKH` TEXT, IN `MaKH` TEXT, IN `TenKH` TEXT, IN `SoHD` TEXT, IN `NgayKy` TEXT, IN `Dynamic` TEXT)
    CALL usp_extend_SelectPLConditionOf('PLVTDHangHai', 'NgayKyHopDong', TenLoaiKH, MaKH, TenKH, SoHD, NgayKy, Dynamic) //

-- Statistics of the appendices

CREATE PROCEDURE usp_extend_SelectPLMMSIThongKe(
    IN `NgayCapMa` TEXT, IN `TenMucDich` TEXT, IN `TenLoaiPhuongTien` TEXT, IN `TongDungTichTu` DOUBLE,
    IN `TongDungTichDen` DOUBLE, IN `TenCoQuanDangKiem` TEXT, IN `TenCoQuanDangKy` TEXT, IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT PLMMSI.*, MucDich.TenMucDich, LoaiPhuongTien.TenLoaiPhuongTien,
                CQDangKiem.TenCoQuan AS TenCoQuanDangKiem, CQDangKy.TenCoQuan AS TenCoQuanDangKy,
                HopDong.SoHopDong, KhachHang.MaKH, KhachHang.TenKH
         FROM PLMMSI
         LEFT JOIN MucDich ON MucDich.IDMucDich = PLMMSI.IDMucDich
         LEFT JOIN LoaiPhuongTien ON LoaiPhuongTien.IDLoaiPhuongTien = PLMMSI.IDLoaiPhuongTien
         LEFT JOIN CoQuan CQDangKiem ON CQDangKiem.IDCoQuan = PLMMSI.IDCoQuanDangKiem
         LEFT JOIN CoQuan CQDangKy ON CQDangKy.IDCoQuan = PLMMSI.IDCQDangKy
         LEFT JOIN HopDong ON HopDong.IDHopDong = PLMMSI.IDHopDong
         LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
         WHERE fn_DateHas(PLMMSI.NgayCapMa, ?) AND fn_TextHas(MucDich.TenMucDich, ?)
           AND fn_TextHas(LoaiPhuongTien.TenLoaiPhuongTien, ?) AND fn_InRange(PLMMSI.TongDungTich, ?, ?)
           AND fn_TextHas(CQDangKiem.TenCoQuan, ?) AND fn_TextHas(CQDangKy.TenCoQuan, ?)', fn_AndDynamic(Dynamic));
    EXECUTE IMMEDIATE statement USING NgayCapMa, TenMucDich, TenLoaiPhuongTien, TongDungTichTu, TongDungTichDen,
        TenCoQuanDangKiem, TenCoQuanDangKy;
END //

CREATE PROCEDURE usp_extend_SelectPLIMNThongKe(
    IN `TenLoaiPhuongTien` TEXT, IN `GMDSS` TEXT, IN `TenISP` TEXT, IN `TenChungLoaiThietBi` TEXT,
    IN `TenLoaiThietBi` TEXT, IN `NgayCapSo` TEXT, IN `NgayHoaMang` TEXT, IN `NgayHuyHoaMang` TEXT, IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT PLIMN.*, LoaiPhuongTien.TenLoaiPhuongTien, ISP.TenISP, ChungLoaiThietBi.TenChungLoaiThietBi,
                LoaiThietBi.TenLoaiThietBi, HopDong.SoHopDong, KhachHang.MaKH, KhachHang.TenKH
         FROM PLIMN
         LEFT JOIN LoaiPhuongTien ON LoaiPhuongTien.IDLoaiPhuongTien = PLIMN.IDLoaiPhuongTien
         LEFT JOIN ISP ON ISP.IDISP = PLIMN.IDISP
         LEFT JOIN ChungLoaiThietBi ON ChungLoaiThietBi.IDChungLoaiThietBi = PLIMN.IDChungLoaiThietBi
         LEFT JOIN LoaiThietBi ON LoaiThietBi.IDLoaiThietBi = PLIMN.IDLoaiThietbi
         LEFT JOIN HopDong ON HopDong.IDHopDong = PLIMN.IDHopDong
         LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
         WHERE fn_TextHas(LoaiPhuongTien.TenLoaiPhuongTien, ?) AND fn_TextHas(PLIMN.GMDSS, ?)
           AND fn_TextHas(ISP.TenISP, ?) AND fn_TextHas(ChungLoaiThietBi.TenChungLoaiThietBi, ?)
           AND fn_TextHas(LoaiThietBi.TenLoaiThietBi, ?) AND fn_DateHas(PLIMN.NgayCap, ?)
           AND fn_DateHas(PLIMN.NgayHoaMang, ?) AND fn_DateHas(PLIMN.NgayHuyHoaMang, ?)', fn_AndDynamic(Dynamic));
    EXECUTE IMMEDIATE statement USING TenLoaiPhuongTien, GMDSS, TenISP, TenChungLoaiThietBi, TenLoaiThietBi,
        NgayCapSo, NgayHoaMang, NgayHuyHoaMang;
END //

CREATE PROCEDURE usp_extend_SelectPLVT02ThongKe(
    IN `TenDonViKy` TEXT, IN `NgayKy` TEXT, IN `NgayThanhLy` TEXT, IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT PLVT02.*, HopDong.SoHopDong, KhachHang.MaKH, KhachHang.TenKH, Site.TenSite
         FROM PLVT02
         LEFT JOIN HopDong ON HopDong.IDHopDong = PLVT02.IDHopDong
         LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
         LEFT JOIN Site ON Site.IDSite = HopDong.IDDonViKy
         WHERE fn_TextHas(Site.TenSite, ?) AND fn_DateHas(PLVT02.NgayKy, ?)
           AND fn_DateHas(PLVT02.NgayThanhLy, ?)', fn_AndDynamic(Dynamic));
    EXECUTE IMMEDIATE statement USING TenDonViKy, NgayKy, NgayThanhLy;
END //

CREATE PROCEDURE usp_extend_SelectPLVTHangHaiThongKe(
    IN `TenDonViKy` TEXT, IN `NgayKy` TEXT, IN `NgayThanhLy` TEXT, IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT PLVTDHangHai.*, HopDong.SoHopDong, KhachHang.MaKH, KhachHang.TenKH, Site.TenSite
         FROM PLVTDHangHai
         LEFT JOIN HopDong ON HopDong.IDHopDong = PLVTDHangHai.IDHopDong
         LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
         LEFT JOIN Site ON Site.IDSite = HopDong.IDDonViKy
         WHERE fn_TextHas(Site.TenSite, ?) AND fn_DateHas(PLVTDHangHai.NgayKy, ?)
           AND fn_DateHas(PLVTDHangHai.NgayThanhLy, ?)', fn_AndDynamic(Dynamic));
    EXECUTE IMMEDIATE statement USING TenDonViKy, NgayKy, NgayThanhLy;
END //

CREATE PROCEDURE usp_extend_SelectAccountThongKe(
    IN `TenDonViKy` TEXT, IN `NgayKy` TEXT, IN `NgayThanhLy` TEXT, IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT PLCPlusAccount.*, LoaiDVCPlus.TenLoaiDVCPlus, PLCplus.SoPL, PLCplus.NgayKy, PLCplus.NgayThanhLy,
                HopDong.SoHopDong, KhachHang.MaKH, KhachHang.TenKH, Site.TenSite
         FROM PLCPlusAccount
         LEFT JOIN LoaiDVCPlus ON LoaiDVCPlus.IDLoaiDVCPlus = PLCPlusAccount.IDLoaiDVCPlus
         LEFT JOIN PLCplus ON PLCplus.IDPLCplus = PLCPlusAccount.IDPLCPlus
         LEFT JOIN HopDong ON HopDong.IDHopDong = PLCplus.IDHopDong
         LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
         LEFT JOIN Site ON Site.IDSite = HopDong.IDDonViKy
         WHERE fn_TextHas(Site.TenSite, ?) AND fn_DateHas(PLCplus.NgayKy, ?)
           AND fn_DateHas(PLCplus.NgayThanhLy, ?)', fn_AndDynamic(Dynamic));
    EXECUTE IMMEDIATE statement USING TenDonViKy, NgayKy, NgayThanhLy;
END //

CREATE PROCEDURE usp_extend_SelectPLKhacThongKe(
    IN `TenDonViKy` TEXT, IN `NgayKy` TEXT, IN `NgayThanhLy` TEXT, IN `GuiHoaDon` TEXT, IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT PLKhac.*, LoaiDVKhac.TenLoaiDVKhac, HopDong.SoHopDong, KhachHang.MaKH, KhachHang.TenKH, Site.TenSite
         FROM PLKhac
         LEFT JOIN LoaiDVKhac ON LoaiDVKhac.IDLoaiDVKhac = PLKhac.IDLoaiDVKhac
         LEFT JOIN HopDong ON HopDong.IDHopDong = PLKhac.IDHopdong
         LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
         LEFT JOIN Site ON Site.IDSite = HopDong.IDDonViKy
         WHERE fn_TextHas(Site.TenSite, ?) AND fn_DateHas(HopDong.NgayKy, ?)
           AND fn_DateHas(HopDong.NgayThanhLy, ?)
           AND (IFNULL(?, '''') = '''' OR HopDong.DaGuiHoaDon = ?)', fn_AndDynamic(Dynamic));
    EXECUTE IMMEDIATE statement USING TenDonViKy, NgayKy, NgayThanhLy, GuiHoaDon, GuiHoaDon;
END //

CREATE PROCEDURE usp_extend_SelectPLKyThuatThietBiThongKe(
    IN `TenDonViKy` TEXT, IN `NgayKy` TEXT, IN `NgayHetHan` TEXT, IN `NgayThanhLy` TEXT, IN `GuiHoaDon` TEXT,
    IN `Dynamic` TEXT)
BEGIN
    DECLARE statement TEXT DEFAULT CONCAT(
        'SELECT PLKyThuatThietBi.*, ChungLoaiThietBi.TenChungLoaiThietBi, NhaSXTB.TenNhaSXTB,
                HopDong.SoHopDong, KhachHang.MaKH, KhachHang.TenKH, Site.TenSite
         FROM PLKyThuatThietBi
         LEFT JOIN ChungLoaiThietBi ON ChungLoaiThietBi.IDChungLoaiThietBi = PLKyThuatThietBi.IDChungLoaiThietBi
         LEFT JOIN NhaSXTB ON NhaSXTB.IDNhaSXTB = PLKyThuatThietBi.IDNhaSXTB
         LEFT JOIN HopDong ON HopDong.IDHopDong = PLKyThuatThietBi.IDHopDong
         LEFT JOIN KhachHang ON KhachHang.IDKhachHang = HopDong.IDKhachHang
         LEFT JOIN Site ON Site.IDSite = HopDong.IDDonViKy
         WHERE fn_TextHas(Site.TenSite, ?) AND fn_DateHas(HopDong.NgayKy, ?)
           AND fn_DateHas(HopDong.NgayHetHan, ?) AND fn_DateHas(HopDong.NgayThanhLy, ?)
           AND (IFNULL(?, '''') = '''' OR HopDong.DaGuiHoaDon = ?)', fn_AndDynamic(Dynamic));
    EXECUTE IMMEDIATE statement USING TenDonViKy, NgayKy, NgayHetHan, NgayThanhLy, GuiHoaDon, GuiHoaDon;
END //

-- Lists beside the contracts and appendices

CREATE PROCEDURE usp_extend_SelectLoaiPLCondition()
BEGIN
    SELECT LoaiPL.*, LoaiDV.TenLoaiDV
    FROM LoaiPL LEFT JOIN LoaiDV ON LoaiDV.IDLoaiDV = LoaiPL.IDLoaiDV
    ORDER BY LoaiDV.TenLoaiDV, LoaiPL.TenLoaiPL;
END //

CREATE PROCEDURE usp_extend_SelectTienDichVuCondition()
BEGIN
    SELECT TienDichVu.*, LoaiPL.TenLoaiPL, LoaiDV.TenLoaiDV
    FROM TienDichVu
    LEFT JOIN LoaiPL ON LoaiPL.IDLoaiPL = TienDichVu.IDLoaiPL
    LEFT JOIN LoaiDV ON LoaiDV.IDLoaiDV = LoaiPL.IDLoaiDV
    ORDER BY TienDichVu.Ngay DESC;
END //

CREATE PROCEDURE usp_extend_SelectMMSIPhuongTienCuuSinh()
BEGIN
    SELECT DISTINCT PLMMSI.PhuongTienCuuSinh FROM PLMMSI
    WHERE PLMMSI.PhuongTienCuuSinh <> ''
    ORDER BY PLMMSI.PhuongTienCuuSinh;
END //

CREATE PROCEDURE usp_extend_SelectEPIRBCondition(IN `IDPLMMSI` CHAR(36))
BEGIN
    SELECT EPIRB.*, ChungLoaiThietBi.TenChungLoaiThietBi, NhaSXTB.TenNhaSXTB
    FROM EPIRB
    LEFT JOIN ChungLoaiThietBi ON ChungLoaiThietBi.IDChungLoaiThietBi = EPIRB.IDChungLoaiTB
    LEFT JOIN NhaSXTB ON NhaSXTB.IDNhaSXTB = EPIRB.IDNhaSXTB
    WHERE EPIRB.IDPLMMSI = IDPLMMSI;
END //

DELIMITER ;
