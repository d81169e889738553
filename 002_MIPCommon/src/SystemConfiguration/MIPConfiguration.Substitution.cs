using System;
using System.Text.RegularExpressions;

namespace MIPCommon.SystemConfiguration
{
	public partial class MIPConfiguration
	{
		/// <summary>
		/// Expands the variables of a host setting for one processor: %HOSTNAME% (this machine),
		/// %PROCESSORNAME%, %PROCESSORID%, the custom fields %VAR0% to %VAR9%, then environment
		/// variables. Names are matched without regard to case; null stays null.
		/// </summary>
		static string SubstituteHostName(ProcessorConfiguration procCfg, string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;

			var vars = new[]
			{
				Tuple.Create("HOSTNAME", GetThisHostName()),
				Tuple.Create("PROCESSORNAME", procCfg.Name),
				Tuple.Create("PROCESSORID", procCfg.ID.ToString()),
				Tuple.Create("VAR0", procCfg.Var0), Tuple.Create("VAR1", procCfg.Var1),
				Tuple.Create("VAR2", procCfg.Var2), Tuple.Create("VAR3", procCfg.Var3),
				Tuple.Create("VAR4", procCfg.Var4), Tuple.Create("VAR5", procCfg.Var5),
				Tuple.Create("VAR6", procCfg.Var6), Tuple.Create("VAR7", procCfg.Var7),
				Tuple.Create("VAR8", procCfg.Var8), Tuple.Create("VAR9", procCfg.Var9),
			};
			foreach (var v in vars)
			{
				text = Regex.Replace(text, "%" + v.Item1 + "%", (v.Item2 ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
			}
			return Environment.ExpandEnvironmentVariables(text);
		}
	}
}
