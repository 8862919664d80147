using System.Linq;

namespace EVTELIX.Network.Thrift.Model
{
	public static class SuspensionTuningTypeExtensions
	{
		/// <summary>
		/// The parameters a suspension tuning of this type changes: those whose config in
		/// Settings.Config.SuspensionTuningConfig names this type, in parameter order.
		/// </summary>
		public static SuspensionTuningParameter[] GetParameters(this SuspensionTuningType type)
		{
			var parameters = DependencyInjector.Resolve<Settings>().Config.SuspensionTuningConfig.Parameters;
			return parameters.Where(p => p.Value.Type == type).Select(p => p.Key).OrderBy(p => p).ToArray();
		}
	}
}
