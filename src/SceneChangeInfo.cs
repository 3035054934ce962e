/*
 * Tracks the target scene and the scene before it. Both start as "Preload", and each update shifts
 * next into last. Example: after UpdateNextScene("A"), last is Preload and next is A; after ("B"),
 * last is A and next is B.
 */
namespace CoreNS{
	public class SceneChangeInfo : ISceneChangeInfo{
		
		private string nextScene;
		private string lastScene;
		
		public SceneChangeInfo(){
			this.nextScene = "Preload";
			this.lastScene = "Preload";
		}
		
		public string NextScene{
			get{
				return this.nextScene;
			}
		}
		
		public string LastScene{
			get{
				return this.lastScene;
			}
		}
		
		public void UpdateNextScene(string sceneName){
			this.lastScene = this.nextScene;
			this.nextScene = sceneName;
		}
		
	}
}
