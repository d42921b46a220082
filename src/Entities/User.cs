/*
 * Plain data holder for one user account, filled property by property by ToEntityUser. IDCity and
 * IDGroupUser stay raw Guid keys and AdminGroup a plain int, so a NULL IDCity arrives as
 * Guid.Empty and a NULL AdminGroup as 0.
 */
using System;

namespace GALRIVAN.Fensatro.Entities
{
    /// <summary>
    /// A row of table User; Id is its key column IDUser.
    /// </summary>
    public class User
    {
        public Guid Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Department { get; set; }
        public string Position { get; set; }
        public string Address { get; set; }
        public Guid IDCity { get; set; }
        public string Phone { get; set; }
        public string BankAccount { get; set; }
        public string Email { get; set; }
        public string Note { get; set; }
        public Guid IDGroupUser { get; set; }
        public int AdminGroup { get; set; }
    }
}
