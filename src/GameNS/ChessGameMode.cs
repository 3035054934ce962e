using CoreNS;

namespace GameNS {
	/// <summary>
	/// Time mode of a chess match: "Time3_1", "Time4_2" or "Time5_3". Offline the same modes are
	/// the AI levels.
	/// </summary>
	public class ChessGameMode : GameMode {

		public ChessGameMode(string name) : base(name) {
		}

		public bool Is3_1() {
			return Name == "Time3_1";
		}

		public bool Is4_2() {
			return Name == "Time4_2";
		}

		public bool Is5_3() {
			return Name == "Time5_3";
		}
	}
}
