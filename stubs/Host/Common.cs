// Stand-in for the test-executive host: the running module and the results adapter base that the
// plug-in uses. Not the host itself.
namespace Agilent.CalTest.Common
{
    /// <summary>
    /// A module of a test sequence.
    /// </summary>
    public class CtBaseModule
    {
        /// <summary>
        /// The name of the operation this module performs.
        /// </summary>
        public string OperationName { get; set; }
    }
}

namespace Agilent.CalTest.Common.Services
{
    using System;
    using Agilent.CalTest.ModuleCommon;
    using Agilent.TMDeveloper.ComponentModel;
    using Agilent.TMDeveloper.ComponentModel.Services.Runtime;

    /// <summary>
    /// A results adapter that knows the module the results manager is running.
    /// </summary>
    public class TmrResultsAdapter : ResultsAdapter
    {
        private IStatusService mStatus;
        private CtBaseModule mModule;

        /// <exception cref="ArgumentNullException">status is null.</exception>
        public TmrResultsAdapter(IStatusService status)
        {
            if (status == null)
                throw new ArgumentNullException("status");
            mStatus = status;
        }

        /// <summary>
        /// The module that was running when the last results started.
        /// </summary>
        public CtBaseModule Module
        {
            get { return mModule; }
        }

        public override void ResultsStarted(ResultsManager resultsManager, string resultsFieldPath)
        {
            mModule = resultsManager.RunningModule;
        }
    }
}
