/*
 * Extends the minimal startup settings with a database address, port and name, plus login
 * credentials.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
   public interface IServiceBootStrapConfig : IMinimalBootStrapConfig
   {
      string DatabaseAddress { get; set; }

      ushort DatabasePort { get; set; }

      string DatabaseName { get; set; }

      string Username { get; set; }

      string Password { get; set; }
   }
}
