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

DELIMITER ;
