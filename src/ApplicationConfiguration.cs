/*
 * Holds the application-wide setup on top of GameConfigBase. The constructor builds the design,
 * secondary design, phrase and collectible registries, then registers the collectible family and
 * the phrase category. The product and venue configurations are created lazily on first access. It
 * also records the player class, the action types, the maximum action distance and the default
 * challenge. Designs and categories are added to the game family of the product configuration, so
 * a design name must already be known to its registry when AddDesign or AddSecondaryDesign runs.
 * MaxActionDistance must be set through SetsMaxActionDistance before it is read.
 */
using System.Collections.Generic;
using strange.extensions.injector.api;

namespace CoreNS {
	public class ApplicationConfiguration : GameConfigBase, IConfigApplication, IAppVersion
	{
		/// <summary>
		/// Action types collected by RegisterAction; the list stays null until the first
		/// registration, so readers must handle null.
		/// </summary>
		public List<System.Type> actions;
		public System.Type playerType;
		IProductConfiguration productConfiguration;
		IVenueConfiguration venueConfiguration;
		/// <summary>
		/// -1 means "not set"; the MaxActionDistance getter throws while the field holds this
		/// value.
		/// </summary>
		int _maxActionDistance = -1;
		DesignConfiguration designConfiguration;
		SecondaryDesignConfiguration secondaryDesignConfiguration;
		PhraseConfiguration phraseConfiguration;
		CollectibleConfiguration collectibleConfiguration;
		public MatchConfiguration DefaultChallengeConfiguration { get; private set; }
		/// <summary>
		/// Turns EngineVersion and AppVersion into AppCacheVersion; it is protected, so a derived
		/// class can assign another calculator.
		/// </summary>
		protected IAssetsVersionCalculator versionCalculator = new AssetsVersionCalculator();

		public ApplicationConfiguration() {
			this.designConfiguration = new DesignConfiguration();
			this.secondaryDesignConfiguration = new SecondaryDesignConfiguration();
			this.phraseConfiguration = new PhraseConfiguration();
			this.collectibleConfiguration = new CollectibleConfiguration();

			// Reading ProductConfiguration here creates the product configuration, so the
			// collectible family is in place before the phrase category is added to the game
			// family below.
			this.ProductConfiguration.AddFamily(collectibleConfiguration.Family());
			this.AddCategory(this.phraseConfiguration.LoadCategory());
        }

		public string EngineVersion {
			get { return "2.7.0"; }
		}

		public string SlotsVersion {
			get { return "1.1.0"; }
		}

		public virtual string AppVersion {
			get { return "2.0.0"; }
		}

		/// <summary>
		/// Both this property and AppVersion are virtual, so overriding AppVersion alone already
		/// changes the cache version.
		/// </summary>
		public virtual int AppCacheVersion {
			get { return versionCalculator.Calculate(this.EngineVersion, this.AppVersion); }
		}

		/// <summary>
		/// Builds a new SFSConfig on every read and returns its zone name.
		/// </summary>
		public string AppZone {
			get {
				GameNS.SFSConfig config = new GameNS.SFSConfig();
				return config.ZoneName();
			}
		}

		public int MaxActionDistance {
			get {
				// Guards reads made before SetsMaxActionDistance; passing -1 to that setter also
				// leaves the value counted as unset.
				if (_maxActionDistance == -1) {
					throw new System.Exception("[ApplicationConfiguration] Max action Distance is not Setted.");
				}
				return _maxActionDistance;
			}
		}

		public IProductConfiguration ProductConfiguration {
			get {
				// The constructor already goes through this getter and the field is private, so
				// after construction it never returns null.
				if (this.productConfiguration == null) {
					this.productConfiguration = new ProductConfiguration();
				}
				return this.productConfiguration;
			}
		}

		public IVenueConfiguration VenueConfiguration {
			get {
				if (this.venueConfiguration == null) {
					this.venueConfiguration = new VenueConfiguration();
				}
				return this.venueConfiguration;
			}
		}

		public CollectibleConfiguration CollectibleConfiguration {
			get {
				if (this.collectibleConfiguration == null) {
					this.collectibleConfiguration = new CollectibleConfiguration();
				}
				return this.collectibleConfiguration;
			}
		}

		/// <summary>
		/// IsSubclassOf is false for GamePlayer itself, so T must derive from GamePlayer rather
		/// than be it; returns this so calls can be chained.
		/// </summary>
		public IConfigApplication SetPlayerClass<T>() {
			this.playerType = typeof(T);
			if (!this.playerType.IsSubclassOf(typeof(GamePlayer))) {
				throw new System.Exception("[ApplicationConfiguration] Player class has to Extend GamePlayer");
			}
			return this;
		}

		/// <summary>
		/// Returns null until SetPlayerClass has been called.
		/// </summary>
		public System.Type GetPlayerClass() {
			return this.playerType;
		}

		/// <summary>
		/// Duplicates are not filtered, so registering the same action twice lists it twice.
		/// </summary>
		public void RegisterAction<T>() where T : IAction {
			if (this.actions == null) {
				this.actions = new List<System.Type>();
			}
			this.actions.Add(typeof(T));
		}

		public void SetsMaxActionDistance(int maxActionDistance) {
			this._maxActionDistance = maxActionDistance;
		}

		/// <summary>
		/// True unless there is exactly one A game mode and exactly one players mode; e.g. 1 A mode
		/// with 2 players modes gives true, and 0 with 0 also gives true.
		/// </summary>
		public bool HasMatchSettingsToConfig() {
			bool hasOnlyOneGametemode = (this.GetGameModesA().Count == 1 && 1 == this.GetPlayersModes().Count);
			return !(hasOnlyOneGametemode);
		}

		/// <summary>
		/// Looks the name up in the design registry and stores the result under the "design" key of
		/// the game family; an unknown name throws.
		/// </summary>
		public void AddDesign(string designName) {
			IFamilyProduct family = this.ProductConfiguration.GameFamily();
			IDesign design = this.designConfiguration.FindDesign(designName);
			if (design == null) {
				throw new System.Exception("[ApplicationConfiguration] Trying to add a design that is not registered. [" + designName + "]");
			}
			family.AddProduct("design", design);
		}

		/// <summary>
		/// Same as AddDesign, but uses the secondary registry and stores under "secondary_design".
		/// </summary>
		public void AddSecondaryDesign(string designName) {
			IFamilyProduct family = this.ProductConfiguration.GameFamily();
			IDesign design = this.secondaryDesignConfiguration.FindDesign(designName);
			if (design == null) {
				throw new System.Exception("[ApplicationConfiguration] Trying to add a secondary design that is not registered. [" + designName + "]");
			}
			family.AddProduct("secondary_design", design);
		}

		/// <summary>
		/// Returns the category it was given so the caller can keep using it.
		/// </summary>
		public ICategoryProduct AddCategory(ICategoryProduct category) {
			IFamilyProduct family = this.ProductConfiguration.GameFamily();
			family.AddCategory(category);
			return category;
		}

		public void AddVenue(IVenue venue) {
			this.VenueConfiguration.Add(venue);
		}

		/// <summary>
		/// Each overload replaces any earlier default challenge; the three differ only in how many
		/// game modes they pass to MatchConfiguration.
		/// </summary>
		protected void SetDefaultChallenge(IGameMode gameModeA, IPlayersMode playersMode) {
			this.DefaultChallengeConfiguration = new MatchConfiguration(gameModeA, playersMode);
		}

		protected void SetDefaultChallenge(IGameMode gameModeA, IGameMode gameModeB, IPlayersMode playersMode) {
			this.DefaultChallengeConfiguration = new MatchConfiguration(gameModeA, gameModeB, playersMode);
		}

		protected void SetDefaultChallenge(IGameMode gameModeA, IGameMode gameModeB, IGameMode gameModeC, IPlayersMode playersMode) {
			this.DefaultChallengeConfiguration = new MatchConfiguration(gameModeA, gameModeB, gameModeC, playersMode);
		}
	}
}
