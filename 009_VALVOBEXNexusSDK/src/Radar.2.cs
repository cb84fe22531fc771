/*
 * Concrete GenericRadar whose only behaviour is to set Type to the RADAR id.
 */
namespace VALVOBEX.Nexus.SDK
{
    public class Radar : GenericRadar
    {
        #region _::Constructors:_

        public Radar()
        {
            Type = SDKProperty.TypeIdValues.RADAR;
        }

        #endregion _::Constructors:_
    }
}
