using System.Globalization;
using System.Linq;
using BrariNix;

namespace ModulePidData
{
    public static class calc_module
    {
        // the selected vehicle's barometric pressure PID, null if it has none
        static PidDataItem BaroPid()
        {
            return PidData.VehicleModules.SelectMany(m => m.PidList).FirstOrDefault(p => p.dataid == DATAID.Engine_BarometricPressure);
        }

        // "-(baro)" in the gauge's unit: the vehicle's baro PID, else the default baro setting (psi)
        public static string getBaroCompForNode(NodeData node)
        {
            PidDataItem baro = BaroPid();
            if (baro != null)
            {
                return "-(pid(" + baro.pidkey + ")" + UnitConversion.GetExprScalingInfoFor(baro.units, node.UnitId) + ")";
            }
            return "-(" + AppSettings.DefaultBaroValue.ToString(CultureInfo.InvariantCulture) + UnitConversion.GetExprScalingInfoFor("Pressure_PoundsPerSquareInch", node.UnitId) + ")";
        }

        public static uint getBaroAdjustmentPidKey(NodeData node)
        {
            PidDataItem baro = BaroPid();
            return baro != null ? baro.pidkey : 0;
        }
    }
}
