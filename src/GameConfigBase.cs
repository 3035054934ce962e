/*
 * Keeps game setup options in a ConfigDefinition with four fields keyed "modeA", "modeB", "modeC"
 * and "playersModes". The definition is created on first access or rebuilt from another definition
 * by SetConfigDefinition. The Add methods append an option to a field and return this for
 * chaining. The Get methods cast a field's options to game or players modes, and the default
 * getters take the first option. The class also stores a venue and two flags, and serializes the
 * definition with the venue name into an SFSObject.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

namespace CoreNS {

	public class GameConfigBase : IConfigGame, ISfsSerializable {
		public const string VENUE_SERIALIZED_ALIAS = "venue";

		/// <summary>
		/// False until SetHumanAsDefaultOpponent; nothing here sets it back.
		/// </summary>
		private bool isHumanDefaultOpponnent;
		private ConfigDefinition configDefinition;
		private IVenue venue;
		/// <summary>
		/// True by default; DisableCustomPlayers can only turn it off.
		/// </summary>
		private bool enableCustomPlayers = true;

		public GameConfigBase() { }

		public IConfigGame AddPlayersMode(IPlayersMode playersMode) {
			this.GetPlayersField().AddOption(playersMode);
			return this;
		}

		public IConfigGame AddGameModeA(IGameMode gameMode) {
			this.GetTypeAField().AddOption(gameMode);
			return this;
		}

		public IConfigGame AddGameModeB(IGameMode gameMode) {
			this.GetTypeBField().AddOption(gameMode);
			return this;
		}

		public IConfigGame AddGameModeC(IGameMode gameMode) {
			this.GetTypeCField().AddOption(gameMode);
			return this;
		}

		public List<IPlayersMode> GetPlayersModes() {
			List<IConfigOption> playerModes = this.GetPlayersField().GetOptions();
			// The converter uses as, so an option that is not an IPlayersMode becomes null in the
			// list instead of throwing.
			return playerModes.ConvertAll(new Converter<IConfigOption, IPlayersMode>(ConfigModeToPlayersMode));
		}

		public List<IGameMode> GetGameModesA() {
			List<IConfigOption> gameModesA = this.GetTypeAField().GetOptions();
			return gameModesA.ConvertAll(new Converter<IConfigOption, IGameMode>(ConfigModeToGameMode));
		}

		public List<IGameMode> GetGameModesB() {
			List<IConfigOption> gameModesB = this.GetTypeBField().GetOptions();
			return gameModesB.ConvertAll(new Converter<IConfigOption, IGameMode>(ConfigModeToGameMode));
		}

		public List<IGameMode> GetGameModesC() {
			List<IConfigOption> gameModesC = this.GetTypeCField().GetOptions();
			return gameModesC.ConvertAll(new Converter<IConfigOption, IGameMode>(ConfigModeToGameMode));
		}

		/// <summary>
		/// Returns the first players mode added, or null when there is none; each GetPlayersModes
		/// call rebuilds the list.
		/// </summary>
		public IPlayersMode GetDefaultPlayersMode() {
			if (this.GetPlayersModes().Count > 0) {
				return this.GetPlayersModes()[0];
			}
			return null;
		}

		public IGameMode GetDefaultGameModeA() {
			if (this.GetGameModesA().Count > 0) {
				return this.GetGameModesA()[0];
			}
			return null;
		}

		public IGameMode GetDefaultGameModeB() {
			if (this.GetGameModesB().Count > 0) {
				return this.GetGameModesB()[0];
			}
			return null;
		}

		public IGameMode GetDefaultGameModeC() {
			if (this.GetGameModesC().Count > 0) {
				return this.GetGameModesC()[0];
			}
			return null;
		}

		/// <summary>
		/// Counts only the three game-mode fields; players modes do not make this true.
		/// </summary>
		public bool IsThereOptionsToConfig() {
			return (this.GetGameModesA().Count != 0
			        || this.GetGameModesB().Count != 0
			        || this.GetGameModesC().Count != 0);
		}

		public void DisableCustomPlayers() {
			this.enableCustomPlayers = false;
		}

		public bool IsEnabledCustomPlayers() {
			return this.enableCustomPlayers;
		}

		public void SetHumanAsDefaultOpponent() {
			this.isHumanDefaultOpponnent = true;
		}

		public bool IsHumanDefaultOpponnent() {
			return this.isHumanDefaultOpponnent;
		}

		/// <summary>
		/// After the first call all four default fields exist, so the private field getters below
		/// always find a definition.
		/// </summary>
		public IConfigDefinition GetDefinition() {
			if (this.configDefinition == null) {
				this.CreateAndSetConfigDefinition();
			}
			return configDefinition;
		}

		/// <summary>
		/// Reads configDefinition and venue directly, without the lazy path; venue.Name is
		/// dereferenced, so SetVenue must have been given a venue first.
		/// </summary>
		public ISFSObject SfsSerialize() {
			ISfsSerializer serializer = new SfsSerializer();
			ISFSObject sfsObject = serializer.SerializeConfig(this.configDefinition);
			sfsObject.PutUtfString(VENUE_SERIALIZED_ALIAS, this.venue.Name);
			return sfsObject;
		}

		public void SfsDeserialize(ISFSObject sfsObj)
		{
		}

		/// <summary>
		/// Replaces any earlier definition. For each of the four keys it reuses config's field when
		/// there is one and otherwise adds a new empty field, so the result always has all four.
		/// E.g. a config holding only "modeA" keeps its A options and gets empty B, C and players
		/// fields.
		/// </summary>
		public void SetConfigDefinition(IConfigDefinition config) {
			this.configDefinition = new ConfigDefinition();
			if (config.GetField("modeA") != null) {
				this.configDefinition.AddField(config.GetField("modeA"));
			} else {
				this.configDefinition.AddField(new TypeAField());
			}


			if (config.GetField("modeB") != null) {
				this.configDefinition.AddField(config.GetField("modeB"));
			} else {
				this.configDefinition.AddField(new TypeBField());
			}

			if (config.GetField("modeC") != null) {
				this.configDefinition.AddField(config.GetField("modeC"));
			} else {
				this.configDefinition.AddField(new TypeCField());
			}

			if (config.GetField("playersModes") != null) {
				this.configDefinition.AddField(config.GetField("playersModes"));
			} else {
				this.configDefinition.AddField(new PlayersField());
			}
		}

		/// <summary>
		/// Searches A, then B, then C, and returns the first exact, case-sensitive name match. A
		/// name present in several fields therefore resolves to the earliest field; returns null if
		/// there is no match.
		/// </summary>
		public IGameMode FindGameMode(string gameModeName) {
			foreach (IGameMode gameMode in this.GetGameModesA()) {
				if (gameModeName == gameMode.Name) return gameMode;
			}

			foreach (IGameMode gameMode in this.GetGameModesB()) {
				if (gameModeName == gameMode.Name) return gameMode;
			}

			foreach (IGameMode gameMode in this.GetGameModesC()) {
				if (gameModeName == gameMode.Name) return gameMode;
			}

			return null;
		}

		public IPlayersMode FindPlayerMode(string playerModeName) {
			foreach (IPlayersMode playerMode in this.GetPlayersModes()) {
				if (playerModeName == playerMode.Name) return playerMode;
			}
			return null;
		}

        public void SetVenue(IVenue venue) {
			this.venue = venue;
		}

		public IVenue GetVenue () {
			return this.venue;
		}

		/// <summary>
		/// Adds the default fields in A, B, C, players order.
		/// </summary>
		private void CreateAndSetConfigDefinition() {
			this.configDefinition = new ConfigDefinition();
			this.configDefinition.AddField(new TypeAField());
			this.configDefinition.AddField(new TypeBField());
			this.configDefinition.AddField(new TypeCField());
			this.configDefinition.AddField(new PlayersField());
		}

		private IConfigField GetPlayersField() {
			return this.GetDefinition().GetField("playersModes");
		}

		private IConfigField GetTypeAField() {
			return this.GetDefinition().GetField("modeA");
		}

		private IConfigField GetTypeBField() {
			return this.GetDefinition().GetField("modeB");
		}

		private IConfigField GetTypeCField() {
			return this.GetDefinition().GetField("modeC");
		}

		/// <summary>
		/// An as-cast, so options that are not IGameMode come back as null.
		/// </summary>
		private static IGameMode ConfigModeToGameMode(IConfigOption configMode) {
			return (configMode as IGameMode);
		}

		private static IPlayersMode ConfigModeToPlayersMode(IConfigOption configMode) {
			return (configMode as IPlayersMode);
		}
	}

}
