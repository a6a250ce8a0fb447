// Stand-in for the test-executive host: the module types that the plug-in uses. Not the host itself.
namespace Agilent.CalTest.ModuleCommon
{
    using System;

    /// <summary>
    /// A module of the host, created with its name and the services the host gives it.
    /// </summary>
    public class CalTestModule : IServiceProvider
    {
        private string mName;
        private IServiceProvider mServices;

        public CalTestModule(string name, IServiceProvider services)
        {
            mName = name;
            mServices = services;
        }

        /// <summary>
        /// Answers from the services the module was created with; null when there are none.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return mServices == null ? null : mServices.GetService(serviceType);
        }

        /// <summary>
        /// The module's name.
        /// </summary>
        public override string ToString()
        {
            return mName;
        }
    }

    /// <summary>
    /// What the device under test reports about itself.
    /// </summary>
    public interface IDUTInfoService
    {
        string ModelNumber { get; }
        string SerialNumber { get; }
        string FWRevision { get; }
    }

    /// <summary>
    /// The host's status reporting; modules only pass it on.
    /// </summary>
    public interface IStatusService
    {
    }

    /// <summary>
    /// The status service that the host hands its modules.
    /// </summary>
    public class StatusService : IStatusService
    {
    }
}
