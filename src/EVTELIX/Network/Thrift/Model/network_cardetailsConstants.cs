/*
 * Provides static lookup tables of tyre widths and tyre profiles along with fixed numeric tuning
 * values. The static constructor fills both lists: 16 widths in ascending order from 165 to 425,
 * and 12 profiles from 30 to 85 in steps of 5. All members are public, non-readonly statics, so
 * any code can change them for the whole process.
 */
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace EVTELIX.Network.Thrift.Model
{
  public static class network_cardetailsConstants
  {
    public static List<short> TYRE_WIDTHS = new List<short>();
    /// <summary>
    /// sbyte holds -128 to 127, which covers the largest profile, 85.
    /// </summary>
    public static List<sbyte> TYRE_PROFILES = new List<sbyte>();
    public static double MAX_TYRE_WIDTH_FACTOR = 0.35;
    public static double TORQUE_GROW_POINT = 0.6;
    public static double POWER_GROW_POINT = 0.9;
    public static short TORQUE_RPM_RANGE = 2000;
    public static short POWER_RPM_RANGE = 1000;
    /// <summary>
    /// Runs once, before the first access to any member, so the lists are already full when first
    /// read.
    /// </summary>
    static network_cardetailsConstants() {
      TYRE_WIDTHS.Add(165);
      TYRE_WIDTHS.Add(175);
      TYRE_WIDTHS.Add(185);
      TYRE_WIDTHS.Add(195);
      TYRE_WIDTHS.Add(215);
      TYRE_WIDTHS.Add(225);
      TYRE_WIDTHS.Add(235);
      TYRE_WIDTHS.Add(245);
      TYRE_WIDTHS.Add(255);
      TYRE_WIDTHS.Add(265);
      TYRE_WIDTHS.Add(285);
      TYRE_WIDTHS.Add(325);
      TYRE_WIDTHS.Add(335);
      TYRE_WIDTHS.Add(345);
      TYRE_WIDTHS.Add(385);
      TYRE_WIDTHS.Add(425);
      TYRE_PROFILES.Add(30);
      TYRE_PROFILES.Add(35);
      TYRE_PROFILES.Add(40);
      TYRE_PROFILES.Add(45);
      TYRE_PROFILES.Add(50);
      TYRE_PROFILES.Add(55);
      TYRE_PROFILES.Add(60);
      TYRE_PROFILES.Add(65);
      TYRE_PROFILES.Add(70);
      TYRE_PROFILES.Add(75);
      TYRE_PROFILES.Add(80);
      TYRE_PROFILES.Add(85);
    }
  }
}
