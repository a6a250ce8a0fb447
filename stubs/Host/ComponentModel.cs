// Stand-in for the test-executive host: the result fields and results adapters that the plug-in
// uses. Not the host itself.
namespace Agilent.TMDeveloper.ComponentModel
{
    using System.Collections;
    using Agilent.TMDeveloper.ComponentModel.Services.Runtime;

    /// <summary>
    /// Receives the results of a run from a <see cref="ResultsManager" />.
    /// </summary>
    public class ResultsAdapter
    {
        public virtual void ResultsStarted(ResultsManager resultsManager, string resultsFieldPath)
        {
        }

        public virtual void ResultsPublished(ResultsManager resultsManager, string resultsFieldPath, ResultField resultsField)
        {
        }
    }

    /// <summary>
    /// What a result field stands for in its parent.
    /// </summary>
    public enum Parametric
    {
        None,
        Auxiliary
    }

    /// <summary>
    /// One field of a run's results: a Sequence, SequenceItem, TestPoint, Limit or a value.
    /// </summary>
    public class ResultField
    {
        private string mKind;
        private ResultFieldCollection mChildFields = new ResultFieldCollection();

        public ResultField(string kind, string name, object value)
        {
            mKind = kind;
            Name = name;
            Value = value;
            Units = "";
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public string Units { get; set; }
        public Parametric Parametric { get; set; }

        public ResultFieldCollection ChildFields
        {
            get { return mChildFields; }
        }

        /// <summary>
        /// The first child, or null when there is none.
        /// </summary>
        public ResultField FirstChild
        {
            get
            {
                foreach (ResultField child in mChildFields)
                    return child;
                return null;
            }
        }

        public bool IsKind(string kind)
        {
            return mKind == kind;
        }
    }

    /// <summary>
    /// The children of a <see cref="ResultField" />, in the order they were added.
    /// </summary>
    public class ResultFieldCollection : IEnumerable
    {
        private ArrayList mFields = new ArrayList();

        public void Add(ResultField field)
        {
            mFields.Add(field);
        }

        /// <summary>
        /// Rewinds the enumeration; each enumeration here starts from the first child anyway.
        /// </summary>
        public void Reset()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return mFields.GetEnumerator();
        }
    }
}
