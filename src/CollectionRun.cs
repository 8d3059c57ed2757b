using DevExpress.XtraEditors;
using System;
using System.Net;
using System.Threading;
using System.Xml;

namespace SDApp.UI.TOOL
{
	/// <summary>Starts the run of either collection tool on a worker thread.</summary>
	internal static class CollectionRun
	{
		/// <summary>
		/// A request that fails, or a reply that is not XML, ends the run: save keeps the rows
		/// gathered so far and the user is told. Under Mono the abort of 取消 arrives as a
		/// WebException around a ThreadAbortException: no failure.
		/// </summary>
		public static Thread Start(Action collect, Action save)
		{
			Thread thread = new Thread(() =>
			{
				try
				{
					collect();
				}
				catch (Exception ex) when (ex is XmlException || ex is WebException && !(ex.InnerException is ThreadAbortException))
				{
					save();
					XtraMessageBox.Show("请求失败：" + ex.Message);
				}
			});
			thread.Start();
			return thread;
		}
	}
}
