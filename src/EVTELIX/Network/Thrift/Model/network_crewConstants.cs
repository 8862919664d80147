using System.Collections.Generic;

namespace EVTELIX.Network.Thrift.Model
{
  public static class network_crewConstants
  {
    /// <summary>
    /// A speciality missing here has no price, so an indexer lookup throws.
    /// </summary>
    public static Dictionary<CrewSpeciality, int> CREW_AWAKE_PRICELIST = new Dictionary<CrewSpeciality, int> { { CrewSpeciality.RACER, 10 }, { CrewSpeciality.MANAGER, 11 }, { CrewSpeciality.PROMOTER, 12 }, { CrewSpeciality.MECHANIC, 13 } };
  }
}
