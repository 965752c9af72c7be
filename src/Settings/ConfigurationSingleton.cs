/*
 * Lazily creates one shared IConfiguration through ConfigurationFactory on first access; later
 * reads return that same object.
 */
namespace BeldaLia.Alarm3.Core.Settings
{
	public class ConfigurationSingleton
	{
		private static readonly object LockObj = new object();
		private static IConfiguration _configuration;

		public static IConfiguration Instance
		{
			get
			{
				// ReSharper disable once InconsistentlySynchronizedField
				lock (LockObj)
				{
					// The null check sits inside the lock, so two threads cannot both create a
					// configuration.
					if (_configuration == null)
					{
						_configuration = ConfigurationFactory.CreateConfiguration();
					}
				}

				return _configuration;
			}
		}
	}
}
