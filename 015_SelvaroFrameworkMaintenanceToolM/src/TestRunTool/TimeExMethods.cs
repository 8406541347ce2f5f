/*
 * Rounds a TimeSpan up to the next multiple of ten minutes: 23 minutes returns 30.
 */
using System;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool
{
	internal static class TimeExMethods
	{
		// 引数の分数を10分単位で切り上げた整数分を返す。
		public static int GetCeilingTotalMinutes(this TimeSpan tim)
		{
			return (int)(Math.Ceiling((tim.TotalMinutes / 10)) * 10);
		}
	}
}
