/*
 * Connects the display view to avatar events. Registering initializes the view and listens for the
 * ready and updated events, and removal unhooks both listeners. A ready event binds the carried
 * avatar, while an update event hands the refresh to MyTimer.Defer. Every handler swallows
 * exceptions, so a failure only skips that step.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class AvatarDisplayMediator : EventMediator
	{
		[Inject]
		public AvatarDisplayView view { get; set; }

		public AvatarDisplayMediator ()
		{
		}

		public override void OnRegister ()
		{
			view.Init();
			this.dispatcher.AddListener ("ON_AVATAR_READY", BindAvatar);
			this.dispatcher.AddListener ("AVATAR_UPDATED", RefreshAvatar);
		}

		public override void OnRemove ()
		{
			try {
				// If this call throws, the catch returns before either listener is removed.
				view.RemoveAtlasInstances();
				this.dispatcher.RemoveListener ("ON_AVATAR_READY", BindAvatar);
				this.dispatcher.RemoveListener ("AVATAR_UPDATED", RefreshAvatar);
			}
			catch {
				return;
			}
		}
		
		private void BindAvatar (IEvent evt) {
			try {
				IAvatar avatar = (IAvatar)evt.data;
				if(view != null) {
					view.BindAvatar(avatar);				
				}
			}
			catch {
				return;
			}
		}

		private void RefreshAvatar (IEvent evt) {
			try {				
				IAvatar avatarSender = (IAvatar)evt.data;
				MyTimer.Defer(  () => {
					try {
						if(view != null) {							
							// Refresh re-renders only when the sender is the avatar the view
							// already shows.
							view.Refresh(avatarSender);				
						}
					}
					catch {
						return;
					}
				});
			}
			catch {
				return;
			}
		}
	}
}
