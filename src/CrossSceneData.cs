/*
 * Holds a single object handed across scenes. PushData overwrites any earlier value, and PopData
 * returns the value and clears the slot, so it is read once.
 */
namespace CoreNS {
	public class CrossSceneData : ICrossSceneData {
		private object data;
		
		public CrossSceneData(){
			
		}

		public bool HasData(){
			// Pushing null counts as having no data.
			return null != this.data;
		}
		
		public void ResetData(){
			this.data = null;
		}
		
		public void PushData( object data ){
			this.data = data;
		}
		
		public object PopData(){
			object data = this.data;
			this.data = null;
			return data;
		}
		
		
	}
}
