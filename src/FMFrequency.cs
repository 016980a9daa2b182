namespace ClockSource
{
    /// <summary>
    /// One FM calibration point. A struct, so that SharedVariables can set the fields of the
    /// elements of its Frequencies array in place.
    /// </summary>
    public struct FMFrequency
    {
        public double Value;
        public double[] poly;
        public double min;
        public double max;
        public int CP_IUP;
        public int CP_ICOARSE;
        public bool RC1;
        public bool RC2;
        public bool RC3;
        public bool RC4;
        public bool RC5;
        public bool RC6;
    }
}
