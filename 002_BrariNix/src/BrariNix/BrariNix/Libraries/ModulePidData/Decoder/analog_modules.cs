namespace ModulePidData
{
    public static class analog_modules
    {
        // an analog pressure input reads absolute pressure; the baro itself and boost/vacuum (already relative) are not adjusted
        public static bool pidRequiresBaroAdjust(PidDataItem pid)
        {
            return pid.pidtype == PID_TYPE.ANALOG_INPUT && pid.units != null && pid.units.StartsWith("Pressure_")
                && pid.dataid != DATAID.Engine_BarometricPressure && pid.dataid != DATAID.Engine_BoostVacuum;
        }
    }
}
