namespace Ixvera.IFace.Systemconfig
{
    /// <summary>
    /// This class instantiates all component groups in this Ixvera.IFace.Systemconfig module and
    /// attaches them to the broker objects.
    /// </summary>
    public class InterfaceBrokers : IInterfaceBrokers, Ixvera.IFace.Licenses.IInterfaceBrokers
    {
        /// <summary>
        /// Both module brokers are created eagerly. Marshallers reach them through
        /// brokers.Systemconfig and brokers.Licenses, so neither may be null.
        /// </summary>
        public InterfaceBrokers()
        {
            // The licenses broker is needed because this module declares a dependency on the
            // licenses module.
            Licenses = new Ixvera.IFace.Licenses.InterfaceBroker();
            Systemconfig = new InterfaceBroker();
        }

        /// <summary>
        /// Accessor for the set of component groups in the Ixvera.IFace.Licenses module.
        /// </summary>
        public Ixvera.IFace.Licenses.InterfaceBroker Licenses { get; }

        /// <summary>
        /// Accessor for the set of component groups in the Ixvera.IFace.Systemconfig module.
        /// </summary>
        public InterfaceBroker Systemconfig { get; }
    }
}
