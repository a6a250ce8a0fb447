// Stand-in for the test-executive host: the results manager that drives results adapters. Not the
// host itself.
namespace Agilent.TMDeveloper.ComponentModel.Services.Runtime
{
    using System.Collections.Generic;
    using Agilent.CalTest.Common;
    using Agilent.TMDeveloper.ComponentModel;

    /// <summary>
    /// Hands the fields of a run to its results adapters as they start and are published.
    /// </summary>
    public class ResultsManager
    {
        private List<ResultsAdapter> mAdapters = new List<ResultsAdapter>();

        public List<ResultsAdapter> Adapters
        {
            get { return mAdapters; }
        }

        /// <summary>
        /// The field that started last.
        /// </summary>
        public ResultField CurrentField { get; private set; }

        /// <summary>
        /// The module that the host is running; set by the host.
        /// </summary>
        public CtBaseModule RunningModule { get; set; }

        public void ResultsStarted(string resultsFieldPath, ResultField resultsField)
        {
            CurrentField = resultsField;
            foreach (ResultsAdapter adapter in mAdapters)
                adapter.ResultsStarted(this, resultsFieldPath);
        }

        public void ResultsPublished(string resultsFieldPath, ResultField resultsField)
        {
            foreach (ResultsAdapter adapter in mAdapters)
                adapter.ResultsPublished(this, resultsFieldPath, resultsField);
        }
    }
}
