using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Determines what should happen when the tween completes when it's set to play backwards.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// These values share Direction's signs: -1 pairs with Reverse and 1 with Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Forward, reverse, or toggle animation playback.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Optionally enable or disable scripts when the animation completes.
	/// Disabling scripts on animation's completion is useful if you want to attach multiple animations to objects.
	/// For example, you could have an animation that moves the object, and a separate animation that plays the
	/// idle animation at the end. The script that moves the object could then be disabled, while the other one
	/// remains enabled, allowing you to do some additional actions without the first script's involvement.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is 0, so an unassigned field falls back to doing nothing.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
