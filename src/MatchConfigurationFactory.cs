/*
 * Builds a MatchConfiguration in one of two ways: from the default options of a config definition,
 * or from a list of mode names looked up in the injected application configuration. Both ways end
 * in the typed Create overloads, chosen by how many game modes were found, and each returns null
 * when it cannot form a configuration. The typed overloads only forward to the matching
 * MatchConfiguration constructor.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.impl;

namespace CoreNS
{
    public class MatchConfigurationFactory : IMatchConfigurationFactory
    {
        public MatchConfigurationFactory()
        {
        }

        //---------------------------------------
        // Services
        //---------------------------------------
        [Inject]
        public ApplicationConfiguration appConfig { get; set; }


        public MatchConfiguration Create(IConfigDefinition config)
        {
            MatchConfiguration newMatchConfiguration = null;
            // A mode counts as valid only when its field exists and has a default option.
            bool isValidModeA = config.GetField("modeA") != null && config.GetField("modeA").GetDefaultOption() != null ;
            bool isValidModeB = config.GetField("modeB") != null && config.GetField("modeB").GetDefaultOption() != null ;  
            bool isValidModeC = config.GetField("modeC") != null && config.GetField("modeC").GetDefaultOption() != null ;  
            bool isValidPlayerMode = config.GetField("playersModes") != null && config.GetField("playersModes").GetDefaultOption() != null;

            // Mode A and the players mode are required; if either is missing the method returns
            // null.
            if(!isValidPlayerMode || !isValidModeA)
            {
                return newMatchConfiguration;
            }

            // These casts throw InvalidCastException when a default option is of another type.
            IGameMode typeModeA = (IGameMode)config.GetField("modeA").GetDefaultOption();
            IPlayersMode playersModes = (IPlayersMode)config.GetField("playersModes").GetDefaultOption();

            // The three checks exclude each other. With no B it uses the two-argument overload,
            // with B but no C the three-argument one, and with both B and C the four-argument one.
            // A C without a B is ignored.
            if(!isValidModeB){
                newMatchConfiguration = Create(typeModeA,playersModes);
            }

            if(isValidModeB && !isValidModeC){
                IGameMode typeModeB = (IGameMode)config.GetField("modeB").GetDefaultOption();
                newMatchConfiguration = Create(typeModeA,typeModeB,playersModes);
            }

            if(isValidModeB && isValidModeC){
                IGameMode typeModeB = (IGameMode)config.GetField("modeB").GetDefaultOption();
                IGameMode typeModeC = (IGameMode)config.GetField("modeC").GetDefaultOption();
                newMatchConfiguration = Create(typeModeA,typeModeB,typeModeC,playersModes);
            }

            return newMatchConfiguration;
         }

        public MatchConfiguration Create(List<string> gameModeNames)
        {
            IPlayersMode playerMode = null;
            MatchConfiguration newMatchConfiguration = null;
            List<IGameMode> gameModes = new List<IGameMode>();

            // Each name is looked up twice, once to filter and once to add, and list order is
            // kept. Example: names [n1, n2, n3], where n1 is a players mode and n2 and n3 are game
            // modes, give A = n2 and B = n3.
            gameModeNames.FindAll(nameNode => { return null != appConfig.FindGameMode(nameNode); })
                         .ForEach(nameNode=>{
                            gameModes.Add(appConfig.FindGameMode(nameNode));
                        });
                         
            // When several names match players modes the last one wins; when none match,
            // playerMode stays null and is still passed on.
            gameModeNames.FindAll(nameNode => { return null != appConfig.FindPlayerMode(nameNode); })
                         .ForEach(nameNode => { 
                            playerMode = appConfig.FindPlayerMode(nameNode);
                        });

            // Zero game modes, or more than three, leave the result null.
            if(gameModes.Count == 1){
                newMatchConfiguration = Create(gameModes[0],playerMode);
            }
            else if(gameModes.Count == 2){
                newMatchConfiguration = Create(gameModes[0],gameModes[1],playerMode);
            }
            else if(gameModes.Count == 3){
                newMatchConfiguration = Create(gameModes[0],gameModes[1],gameModes[2],playerMode);
            }

            return newMatchConfiguration;
         }


        public MatchConfiguration Create(IGameMode typeModeA, IPlayersMode playersMode)
        {
            return new MatchConfiguration(typeModeA,playersMode);
        }

        public MatchConfiguration Create(IGameMode typeModeA, IGameMode typeModeB, IPlayersMode playersMode)
        {
            return new MatchConfiguration(typeModeA,typeModeB,playersMode);
        }

        public MatchConfiguration Create(IGameMode typeModeA, IGameMode typeModeB, IGameMode typeModeC, IPlayersMode playersMode)
        {
            return new MatchConfiguration(typeModeA,typeModeB,typeModeC,playersMode);
        }
    }
}
