#pragma warning disable 1591

namespace Tortetro {
    
    
    public partial class CONFIGURATION : global::System.Data.DataSet {
        public delegate void TRAINER_RESULTTEXTRowChangeEventHandler(object sender, TRAINER_RESULTTEXTRowChangeEvent e);

        public delegate void UPDATERowChangeEventHandler(object sender, UPDATERowChangeEvent e);

        public delegate void VIEWERRowChangeEventHandler(object sender, VIEWERRowChangeEvent e);
    }
}

#pragma warning restore 1591
