/*
 * Times a turn: starts it with a time in milliseconds, steps it, reads the elapsed ratio and stops
 * it. It also counts consecutive timeouts, which can be increased or reset.
 */
namespace CoreNS
{
	public interface ITurnTimeManager
	{
		void StartTurn (int timeInMillis);
		void TimeStepMillis ();
		float ElapsedRatio ();
		void StopTurn ();
		int CountConsecutiveTimeout ();
		void IncreaseConsecutiveTimeout ();
		void ResetConsecutiveTimeout ();
	}
}
