namespace GameNS {
	/// <summary>
	/// A square of the board that a piece may go to.
	/// </summary>
	public class Destination {
		public int column;
		public int row;

		public Destination(int column, int row) {
			this.column = column;
			this.row = row;
		}
	}
}
