/*
 * Loads a JSON file of STU records, resolves each record's plan, passthrough config and bureau by
 * name or billing code, and saves the results through a remote data context. ImportAsync reads and
 * deserializes the file, then drains the lazy MapRecords sequence. MapRecords queries the
 * referenced lookup rows in bulk, runs the validators, and only then builds the STUs. Each STU
 * gets its ID from a new device created by the session state manager before it is saved. Any
 * unknown reference or clash with an existing serial number or client code throws, and no STU is
 * created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using IR.RPC;
using NHibernate.Criterion;
using Newtonsoft.Json;

namespace LogViewer
{
	public class StuImporter
	{
		private string mFileName;

		/// <summary>
		/// Taken from the processor session singleton at construction, so a session must already
		/// exist when the importer is built.
		/// </summary>
		private IProcessorRPCRoot _providerRPC;

		private LegacyMonitoringOptions _monitoringOptions = new LegacyMonitoringOptions();

		public StuImporter(string fileName)
		{
			mFileName = fileName;
			_providerRPC = ProcessorSession.Instance.ProcessorRoot;
		}

		/// <summary>
		/// Returns the saved STUs. Their IDs have been replaced by the IDs of the devices created
		/// for them.
		/// </summary>
		public async Task<List<STU>> ImportAsync()
		{
			using (FileStream file = File.OpenRead(mFileName))
			{
				using (StreamReader reader = new StreamReader(file))
				{
					// The remote context is shared by the lookup queries in MapRecords and by
					// every save. It is released in the finally block even when validation throws.
					IDataContext datContext = _providerRPC.GetRemoteDataContext();
					try
					{
						string stuJson = await reader.ReadToEndAsync();
						List<StuRecord> list = JsonConvert.DeserializeObject<List<StuRecord>>(stuJson, JsonSettings.SerializerSettings);
						// MapRecords is an iterator, so its queries and validation run only here,
						// when ToList enumerates it. Every check therefore finishes before the
						// first device is created.
						List<STU> stuToExport = Enumerable.ToList(MapRecords(list, datContext));
						foreach (STU item in stuToExport)
						{
							// The device is created first so its ID can replace the Guid.Empty
							// that exportStu assigned. The record is then saved under that ID.
							STU val = ProcessorSession.Instance.StateManager.CreateNewDevice(new EnrollmentConnectParameters(item, ""));
							((BaseUIDomainObject)item).ID = ((BaseUIDomainObject)val).ID;
							object datObjectToBeSaved = datContext.SaveItem((object)item);
						}
						return stuToExport;
					}
					finally
					{
						Util.ReleaseRemoteObject(datContext);
					}
				}
			}
		}

		/// <summary>
		/// The filter sets are HashSets, so a billing code used by many records is queried once.
		/// Empty passthrough and bureau names are left out, because those references are optional.
		/// </summary>
		public IEnumerable<STU> MapRecords(IEnumerable<StuRecord> fileStus, IDataContext data)
		{
			HashSet<string> billingCodes = new HashSet<string>(Enumerable.Select(fileStus, (StuRecord x) => x.PlanBillingCode));
			List<Plan> plans = Enumerable.ToList(data.GetItems<Plan>(Restrictions.In("BillingCode", Enumerable.ToArray(billingCodes)), Array.Empty<Order>()));
			HashSet<string> passthroughConfigNames = new HashSet<string>(from x in fileStus
				where !string.IsNullOrEmpty(x.DefaultModemPassthroughConfigName)
				select x.DefaultModemPassthroughConfigName);
			List<DefaultModemPassthroughConfig> passthroughConfigs = Enumerable.ToList(data.GetItems<DefaultModemPassthroughConfig>(Restrictions.In("Name", Enumerable.ToArray(passthroughConfigNames)), Array.Empty<Order>()));
			HashSet<string> bureauNames = new HashSet<string>(from x in fileStus
				where !string.IsNullOrEmpty(x._BureauName)
				select x._BureauName);
			List<Bureau> bureaus = Enumerable.ToList(data.GetItems<Bureau>(Restrictions.In("Name", Enumerable.ToArray(bureauNames)), Array.Empty<Order>()));
			// Validation order decides which error is reported when several problems exist: plans,
			// then passthrough configs, then existing serial numbers and client codes, then
			// bureaus.
			ImportPlan(billingCodes, plans);
			ImportDefaultModemPassthroughConfigName(passthroughConfigNames, passthroughConfigs);
			DoCheckPlanData(fileStus);
			ImportBureauName(bureauNames, bureaus);
			// ToDictionary throws if a query returns two rows with the same key.
			Dictionary<string, Plan> idListPlan = Enumerable.ToDictionary(plans, (Plan x) => x.BillingCode, (Plan x) => x);
			Dictionary<string, DefaultModemPassthroughConfig> idListDefaultModemPassthroughConfig = Enumerable.ToDictionary(passthroughConfigs, (DefaultModemPassthroughConfig x) => x.Name, (DefaultModemPassthroughConfig x) => x);
			Dictionary<string, Bureau> idListBureau = Enumerable.ToDictionary(bureaus, (Bureau x) => x.Name, (Bureau x) => x);
			foreach (StuRecord bSTU in fileStus)
			{
				STU item = CreateStu(idListPlan, idListDefaultModemPassthroughConfig, idListBureau, bSTU);
				exportStu(item);
				yield return item;
			}
		}

		/// <summary>
		/// Clears the ID so the STU is not tied to any existing row. When the options ask for it,
		/// the STU is also reset to never enrolled.
		/// </summary>
		private void exportStu(STU exportS)
		{
			((BaseUIDomainObject)exportS).ID = Guid.Empty;
			if (_monitoringOptions.IgnoreMonitoringState)
			{
				exportS.MonitoringState = EStuMonitoringState.NeverEnrolled;
			}
		}

		private static STU CreateStu(Dictionary<string, Plan> idListPlan, Dictionary<string, DefaultModemPassthroughConfig> idListDefaultModemPassthroughConfig, Dictionary<string, Bureau> idListBureau, StuRecord bSTU)
		{
			STU item = ObjectFactory<STU>.CreateFrom<StuRecord>(bSTU);
			// The indexer cannot miss here, because ImportPlan has already rejected any billing
			// code with no matching plan.
			item.Plan = idListPlan[bSTU.PlanBillingCode];
			item.DefaultModemPassthroughConfig = (string.IsNullOrEmpty(bSTU.DefaultModemPassthroughConfigName) ? null : idListDefaultModemPassthroughConfig[bSTU.DefaultModemPassthroughConfigName]);
			item.Bureau = (!string.IsNullOrEmpty(bSTU.BureauName) ? idListBureau[bSTU.BureauName] : null);
			// Points each input back at its new parent STU, since the object factory copy does not
			// set that link.
			foreach (STUInput input in item.Inputs)
			{
				input.STU = item;
			}
			return item;
		}

		/// <summary>
		/// Compares the file only against the STUs already known to the state observer. Duplicates
		/// inside the file itself are not detected.
		/// </summary>
		private static void DoCheckPlanData(IEnumerable<StuRecord> serialNumberImportList)
		{
			BindingList<STUSummary> summaryList = ProcessorSession.Instance.StateObserver.Summaries;
			var existingStus = summaryList.Select(x => x.DBStu).ToList();

			var snList = serialNumberImportList.Select(x => x.SerialNumber).ToList();
			var duplicateSNs = existingStus.Where(x => snList.Contains(x.SerialNumber)).ToList();
			if (duplicateSNs.Count > 0)
			{
				throw new InvalidOperationException("Found SN that already exist: " + string.Join(",", duplicateSNs.Select(x => x.SerialNumber)));
			}

			var ccList = serialNumberImportList.Select(x => x.ClientCodeString).ToList();
			var duplicateCCs = existingStus.Where(x => ccList.Contains(x.ClientCodeString)).ToList();
			if (duplicateCCs.Count > 0)
			{
				throw new InvalidOperationException("Found CC that already exist: " + string.Join(",", duplicateCCs.Select(x => x.ClientCodeString)));
			}
		}

		private void ImportBureauName(HashSet<string> idListImport, List<Bureau> bureauList)
		{
			// Works on a copy so the caller's set is left unchanged. Names left after subtracting
			// the found rows are unknown. For example, requested {"X","Y"} with only "X" found
			// throws with "Y".
			HashSet<string> selectedIDList = new HashSet<string>(idListImport);
			selectedIDList.ExceptWith(Enumerable.Select(bureauList, (Bureau x) => x.Name));
			if (selectedIDList.Count > 0)
			{
				throw new InvalidOperationException("Unknown Bureau assigned: " + string.Join(",", selectedIDList));
			}
		}

		private void ImportDefaultModemPassthroughConfigName(HashSet<string> idListImport, List<DefaultModemPassthroughConfig> defaultModemPassthroughConfigList)
		{
			HashSet<string> selectedIDList = new HashSet<string>(idListImport);
			selectedIDList.ExceptWith(Enumerable.Select(defaultModemPassthroughConfigList, (DefaultModemPassthroughConfig x) => x.Name));
			if (selectedIDList.Count > 0)
			{
				throw new InvalidOperationException("Unknown passthrough config assigned: " + string.Join(",", selectedIDList));
			}
		}

		private void ImportPlan(HashSet<string> idListImport, List<Plan> planList)
		{
			// Same set difference as the other validators, keyed by billing code. For example,
			// codes {"A","B"} with only plan "A" found gives "Unknown plan assigned: B".
			HashSet<string> selectedIDList = new HashSet<string>(idListImport);
			selectedIDList.ExceptWith(Enumerable.Select(planList, (Plan x) => x.BillingCode));
			if (selectedIDList.Count > 0)
			{
				throw new InvalidOperationException("Unknown plan assigned: " + string.Join(",", selectedIDList));
			}
		}
	}
}
