using System.Data;

namespace SDApp.UI.TOOL
{
	/// <summary>百度POI行业分类: 确定 writes the focused category into the tool's poiTypeCode.</summary>
	public class BaiduPOITpeForm : POITypeForm
	{
		private readonly BaiduPOIGetForm baiduPOIGetForm;

		public BaiduPOITpeForm(BaiduPOIGetForm baiduPOIGetForm) : base("baidu_poi_type.xlsx")
		{
			this.baiduPOIGetForm = baiduPOIGetForm;
			this.Text = "百度POI类型选择";
		}

		protected override void SetChoice(DataRow row)
		{
			this.baiduPOIGetForm.poiTypeCode = row[0].ToString();
		}
	}
}
