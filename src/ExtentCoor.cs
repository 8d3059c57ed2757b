namespace SDApp.UI
{
	/// <summary>
	/// The default collection extent: the first point (Lx, Ly) and the second point (Rx, Ry), as
	/// the extent library sets it and the collection tools import it.
	/// </summary>
	public class ExtentCoor
	{
		public double Lx { get; private set; }

		public double Ly { get; private set; }

		public double Rx { get; private set; }

		public double Ry { get; private set; }

		public void SetCoor(double lx, double ly, double rx, double ry)
		{
			this.Lx = lx;
			this.Ly = ly;
			this.Rx = rx;
			this.Ry = ry;
		}
	}
}
