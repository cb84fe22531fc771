namespace Pelnetor.SDK.Interfaces.Types
{
   /// <summary>
   /// A user name and password pair for a device login.
   /// </summary>
   public class UsernameInfo
   {
      public string Username { get; }

      public string Password { get; }

      public UsernameInfo(string username, string password)
      {
         this.Username = username;
         this.Password = password;
      }
   }
}
