using System.Data;

namespace SDApp.UI.TOOL
{
	/// <summary>高德POI分类编码: 确定 writes the focused type's code and name into the tool's poiTypeCode and poiKeyword.</summary>
	public class GaodePOITypeForm : POITypeForm
	{
		private readonly GaodePOIGetForm gaodePOIGetForm;

		public GaodePOITypeForm(GaodePOIGetForm gaodePOIGetForm) : base("gaode_poi_type.xlsx")
		{
			this.gaodePOIGetForm = gaodePOIGetForm;
			this.Text = "高德POI类型选择";
		}

		protected override void SetChoice(DataRow row)
		{
			this.gaodePOIGetForm.poiTypeCode = row[0].ToString();
			this.gaodePOIGetForm.poiKeyword = row[1].ToString();
		}
	}
}
