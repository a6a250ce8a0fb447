using System;
using System.Collections;

using Agilent.CalTest.Common;
using Agilent.CalTest.Common.Services;
using Agilent.CalTest.ModuleCommon;

using Agilent.TMDeveloper.ComponentModel;
using Agilent.TMDeveloper.ComponentModel.Services.Runtime;

using System.Diagnostics;

namespace Agilent.Dalvinor.Padb.Services
{
	/// <summary>
	///   A class for creating a <see cref="ResultsAdapter" /> from a <see cref="CtBaseModule" />.</summary>
	/// <seealso cref="CalTest.Common.Services.TmrResultsAdapter" />
	public class PadbResultsAdapter : TmrResultsAdapter
	{
		#region Public constructors

		/// <overloads>
		/// <summary>
		///   Initializes a new instance of the <see cref="PadbResultsAdapter" /> class.</summary>
		/// </overloads>
		/// <summary>
		///   Initializes a new instance of the <see cref="PadbResultsAdapter" /> class with the 
		///   specified status service.</summary>
		/// <param name="status">The service used to report errors.</param>
		/// <exception cref="ArgumentNullException">status is null.</exception>
		/// <seealso cref="Agilent.CalTest.ModuleCommon.IStatusService" />
		public PadbResultsAdapter(IStatusService status)
			: base(status)
		{
			// These defaults are placeholders that "PADB Keys" sequence items are expected to
			// overwrite through SetPadbKey.
			this.mPadbKeys.Add("DEVICE_FAMILY", "galleon");
			this.mPadbKeys.Add("DEVICE_FAMILY_CATEGORY", "");
			this.mPadbKeys.Add("DEVICE", "N5182B");
			this.mPadbKeys.Add("DEVICE_SERIAL_NUMBER", "HT00000001");
			this.mPadbKeys.Add("DC_Firmware Revision", "");
			this.mPadbKeys.Add("DC_Options", "");
			this.mPadbKeys.Add("TEST_PLAN", "PROD");
			this.mPadbKeys.Add("TEST_SUITE", "ET52727");
			this.mPadbKeys.Add("TEST_STATION_TYPE", "CalTest Harness");
			this.mPadbKeys.Add("TEST_STATION_NAME", "localcomp");
			this.mPadbKeys.Add("TEST_STEP", "ROOM");
			this.mPadbKeys.Add("TEST_RUN", "A");
			this.mPadbKeys.Add("TEST_RUN_START_TIME", "today");
			this.mPadbKeys.Add("TEST_RUN_STATUS", "P");
			this.mPadbKeys.Add("TEST_RUN_DURATION", 0);
		}
		
		/// <summary>
		///   Initializes a new instance of the <see cref="PadbResultsAdapter" /> class with the 
		///   specified status service and the padb keys hash.</summary>
		/// <param name="status">The service used to report errors.</param>
		/// <param name="padbKeys">The hash table of padb keys.</param>
		/// <exception cref="ArgumentNullException">status is null.</exception>
		public PadbResultsAdapter(IStatusService status, Hashtable padbKeys)
			: base(status)
		{
			// The caller's table is used directly, not copied, so the keys set during a run change
			// it.
			this.mPadbKeys = padbKeys;
		}
		
		#endregion

		#region Public Methods

		/// <summary>
		///   Handles the signaling of the beginning of a test run.</summary>
		/// <param name="resultsManager">The object that is running the test.</param>
		/// <param name="resultsFieldPath">
		///   The address at which the new class will be instantiated; can be null if no instantiation 
		///   takes place</param>
		/// <seealso cref="ResultsManager.ResultsStarted" />
		public override void ResultsStarted(ResultsManager resultsManager, string resultsFieldPath)
		{
			base.ResultsStarted(resultsManager, resultsFieldPath);
			
			if (resultsManager.CurrentField.IsKind("Sequence"))
			{
				// The start time is stored as a local-time string in the current culture format.
				this.mStartTime = DateTime.Now;
				this.mPadbKeys["TEST_RUN_START_TIME"] = this.mStartTime.ToString();
				this.mTestRunStatus = "P";
			}
			else if (resultsManager.CurrentField.IsKind("TestPoint"))
			{
				// A fresh result set is built per test point with passing defaults. Its limits are
				// reset to infinite so that limits from the previous point do not carry over.
				this.mResultSet = new Hashtable();
				this.mResultSet.Add("ALGORITHMS", this.Module.OperationName);
				this.mResultSet.Add("ALGORITHM_REVISIONS", "");
				this.mResultSet.Add("RESULT_NAMES", "Datum");
				this.mResultSet.Add("RESULT_VALUES", 0);
				this.mResultSet.Add("RESULT_UNITS", "");
				this.mResultSet.Add("RESULT_STATUSES", "P");
				this.mTestPointStarted = true;
				this.mDatum = 0;
				this.mUpperLimit = Double.PositiveInfinity;
				this.mLowerLimit = Double.NegativeInfinity;
			}
		}
		
		/// <summary>
		///   Handles the signaling of the ending of a test run.</summary>
		/// <param name="resultsManager">The object that is running the test.</param>
		/// <param name="resultsFieldPath">The address at which the new class was instantiated.</param>
		/// <param name="resultsField">The new class.</param>
		/// <seealso cref="ResultsManager.ResultsPublished" />
		public override void ResultsPublished(ResultsManager resultsManager, string resultsFieldPath, ResultField resultsField)
		{
			// Rewinds the child enumerator before any branch reads it, so each foreach starts from
			// the first child.
			resultsField.ChildFields.Reset();
			if (resultsField.IsKind("Limit"))
			{
				if (this.mTestPointStarted)
				{
					foreach (ResultField resultField in resultsField.ChildFields)
					{
						// Any child whose name contains "U" counts as the upper limit; every other
						// child counts as the lower limit. The match is case-sensitive.
						if (resultField.Name.Contains("U"))
						{
							mUpperLimit = Convert.ToDouble(resultField.Value);
							// Only finite limits are written to the result set. An infinite or NaN
							// limit still updates mUpperLimit, so the pass test uses it even
							// though the loader never receives it.
							if (!double.IsInfinity(mUpperLimit) && !double.IsNaN(mUpperLimit))
							{
								if (mResultSet.ContainsKey("UPPER_LINE_LIMITS")) mResultSet["UPPER_LINE_LIMITS"] = mUpperLimit;
								else mResultSet.Add("UPPER_LINE_LIMITS", mUpperLimit);
							}
						}
						else
						{
							mLowerLimit = Convert.ToDouble(resultField.Value);
							if (!double.IsInfinity(mLowerLimit) && !double.IsNaN(mLowerLimit))
							{
								if (mResultSet.ContainsKey("LOWER_LINE_LIMITS")) mResultSet["LOWER_LINE_LIMITS"] = mLowerLimit;
								else mResultSet.Add("LOWER_LINE_LIMITS", mLowerLimit);
							}
						}
					}
				}
			}
			else if (resultsField.IsKind("TestPoint"))
			{
				resultsField.ChildFields.Reset();
				foreach (ResultField resultField in resultsField.ChildFields)
				{
					if (resultField.Parametric == Parametric.Auxiliary)
					{
						// Hashtable.Add throws on a duplicate key. Two auxiliary children with the
						// same name in one test point would raise ArgumentException here.
						mResultSet.Add("TPC_" + resultField.Name, resultField.Value);
						if (resultField.Units == "")
						{
							mResultSet.Add("TPC_" + resultField.Name + "_TYPE", "T");
						}
						else
						{
							mResultSet.Add("TPC_" + resultField.Name + "_TYPE", "N");
							mResultSet.Add("TPC_" + resultField.Name + "_UNIT", resultField.Units);
						}
					}
					else
					{
						mDatum = Convert.ToDouble(resultField.Value);
						mResultSet["RESULT_VALUES"] = mDatum;
						mResultSet["RESULT_UNITS"] = resultField.Units;
						if (mDatum >= mLowerLimit & mDatum <= mUpperLimit) mResultSet["RESULT_STATUSES"] = "P";
						else
						{
							// One failed point fails the whole run.
							mResultSet["RESULT_STATUSES"] = "F";
							mTestRunStatus = "F";
						}
					}
				}
				mResultSet["ALGORITHMS"] = this.Module.OperationName;
				// The result set is flattened to [key, value, key, value, ...] in Hashtable
				// enumeration order. The order is not fixed, so the loader must pair each element
				// with the one after it rather than rely on position.
				mResultSets.Add(ArrayFromHashTable(mResultSet));
				mTestPointStarted = false;
			}
			else if (resultsField.IsKind("Sequence"))
			{
				mStopTime = DateTime.Now;
				TimeSpan duration = mStopTime - mStartTime;
				// Duration is reported in fractional minutes. For example, 90 seconds between the
				// Sequence start and publish gives 1.5.
				mPadbKeys["TEST_RUN_DURATION"] = duration.TotalMinutes;
				mPadbKeys["TEST_RUN_STATUS"] = mTestRunStatus;

				mResultSet = new Hashtable();
				mResultSet.Add("ALGORITHMS", "PROCEDURE TIME");
				mResultSet.Add("ALGORITHM_REVISIONS", "");
				// The procedure name comes from the TEST_RUN key. A "PADB Keys" item published
				// earlier in the sequence can override it.
				mResultSet.Add("TPC_PROCEDURE NAME", mPadbKeys["TEST_RUN"]);
				mResultSet.Add("TPC_PROCEDURE NAME_TYPE", "T");
				mResultSet.Add("RESULT_NAMES", "PROCEDURE TIME RESULTS");
				mResultSet.Add("RESULT_VALUES", duration.TotalMinutes);
				mResultSet.Add("RESULT_UNITS", "_Minutes");
				mResultSet.Add("RESULT_STATUSES", "P");
				mResultSets.Add(ArrayFromHashTable(mResultSet));

				Exception ex = null;
				try
				{
                    // Only "SOCO" and "AMC" send anything. Any other site value skips the upload
                    // silently, yet the finally block still reports success and clears the
                    // results.
                    if (mSite == "SOCO")
                    {
                        Agilent.Dalvinor.Padb.SocoPadbLoader.PadbLoaderSoapProxy proxy = new Agilent.Dalvinor.Padb.SocoPadbLoader.PadbLoaderSoapProxy();
                        // The timeout is in milliseconds: 600000 is 10 minutes per load call.
                        proxy.Timeout = 600000;
                        // Setting Url replaces the endpoint that the proxy constructor read from
                        // Settings.
                        proxy.Url = "http://loader-a.example/cgi-bin/org/of_apps/padbLoader/padbLoaderAsync.cgi";
                        proxy.load(ArrayFromHashTable(mPadbKeys), mResultSets.ToArray());
                    }
                    else if (mSite == "AMC")
                    {
                        Agilent.Dalvinor.Padb.AmcPadbLoader.PadbLoaderSoapProxy proxy = new Agilent.Dalvinor.Padb.AmcPadbLoader.PadbLoaderSoapProxy();
                        proxy.Timeout = 600000;
                        proxy.Url = "http://loader-b.example/cgi-bin/org/of_apps/padbLoader/padbLoaderAsync.cgi";
                        proxy.load(ArrayFromHashTable(mPadbKeys), mResultSets.ToArray());
                    }
				}
				catch (Exception e)
				{
					ex = e;
					System.Diagnostics.Trace.WriteLine("Exception occurred while sending PADB data to the webservice:\n" + e.Message);
					// The caller is told of the failed upload.
					throw;
				}
				finally
				{					
					if (ex == null) System.Diagnostics.Trace.WriteLine("PADB data sent to the PADB web service.");
					// Collected result sets are discarded whether or not the send succeeded, so a
					// failed upload is not sent again with the next run's keys.
					mResultSets.Clear();
				}
			}
			else if (resultsField.IsKind("SequenceItem"))
			{
				if (resultsField.Name == "PADB Keys")
				{
					foreach (ResultField resultField in resultsField.ChildFields)
					{
						// Each child becomes a key, stored as its string form. An existing key is
						// overwritten and a new one is added.
						SetPadbKey(resultField.Name, resultField.Value.ToString()); 
					}
				}
                else if (resultsField.Name == "PADB Site")
                {
                    // Only the first child's value is used as the site. It overrides the default
                    // "SOCO" for all later runs of this adapter.
                    mSite = resultsField.FirstChild.Value.ToString();
                }
			}
		}
		#endregion

		#region Private Utilities
		/// <summary>
		/// Flattens a table into alternating keys and values. An empty table gives an empty array.
		/// </summary>
		private static object[] ArrayFromHashTable(Hashtable hash)
		{
			ArrayList arrayList = new ArrayList();
			IDictionaryEnumerator enumerator = hash.GetEnumerator();
			while (enumerator.MoveNext())
			{
				arrayList.Add(enumerator.Key);
				arrayList.Add(enumerator.Value);
			}
			return arrayList.ToArray();
		}

		private void SetPadbKey(string key, string value)
		{
			if (mPadbKeys.ContainsKey(key))
			{
				mPadbKeys[key] = value;
			}
			else
			{
				mPadbKeys.Add(key, value);
			}
		}
		#endregion
        private Hashtable mPadbKeys = new Hashtable();
        private Hashtable mResultSet;
        private ArrayList mResultSets = new ArrayList();
		private DateTime mStartTime;
		private DateTime mStopTime;
		private String mTestRunStatus;
		private Boolean mTestPointStarted = false;
		private double mDatum = 0.0;
		private double mUpperLimit = Double.PositiveInfinity;
		private double mLowerLimit = Double.NegativeInfinity;
        private string mSite = "SOCO";

	}
}
