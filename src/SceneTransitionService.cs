/*
 * Thin facade over the context dispatcher: each method fires one SceneTransitionEvent name, which
 * SceneTransitionMediator picks up. Only UpdateProgressBar sends data, namely the progress as a
 * float.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
public class SceneTransitionService {

	[Inject(ContextKeys.CONTEXT_DISPATCHER)]
	public IEventDispatcher dispatcher { set; get; }

	public SceneTransitionService ()
	{
	}

	public void OpenAnimation ()
	{
		dispatcher.Dispatch (SceneTransitionEvent.OPEN_ANIMATION);
	}

	public void CloseAnimation ()
	{
		dispatcher.Dispatch (SceneTransitionEvent.CLOSE_ANIMATION);
	}

	public void ClosePosition ()
	{
		dispatcher.Dispatch (SceneTransitionEvent.CLOSE_POSITION);
	}

	public void ShowProgressBar ()
	{
		dispatcher.Dispatch (SceneTransitionEvent.SHOW_PROGRESS_BAR);
	}

	public void HideProgressBar ()
	{
		dispatcher.Dispatch (SceneTransitionEvent.HIDE_PROGRESS_BAR);
	}

	/// <summary>
	/// The float is boxed into the event data and unboxed again by the mediator.
	/// </summary>
	public void UpdateProgressBar (float progress)
	{
		dispatcher.Dispatch (SceneTransitionEvent.UPDATE_PROGRESS_BAR, progress);
	}
}
