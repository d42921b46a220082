using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table PLCPlusAccount; Id is its key column IDPLCPlusAccount.
    /// </summary>
    public class PLCPlusAccount
    {
        public Guid Id { get; set; }
        public Guid IDLoaiDVCPlus { get; set; }
        public Guid IDPLCPlus { get; set; }
        public string Account { get; set; }
        public string NoiDung { get; set; }
        public string DNID { get; set; }
        public string GhiChu { get; set; }
    }
}
