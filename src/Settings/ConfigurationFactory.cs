namespace BeldaLia.Alarm3.Core.Settings
{
  public class ConfigurationFactory
  {
    /// <summary>
    /// Every caller gets the registry-backed store; change the store here.
    /// </summary>
    public static IConfiguration CreateConfiguration()
    //Goes to the registry and fills out the configuration based on that.
	  {
	    return new RegistryConfiguration();
		}
	}
}
