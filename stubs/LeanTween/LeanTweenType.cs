// Stands in for LeanTween's LeanTweenType: the easing names the callers pick (the stand-in eases linearly).
public enum LeanTweenType
{
	linear,
	easeOutQuad,
	easeInCubic,
	easeOutCubic,
	easeInOutCubic,
	easeInOutQuad,
	easeInOutQuint,
	easeInExpo,
	easeOutExpo,
	easeOutBack,
	easeInOutBack,
	easeOutBounce,
	easeOutElastic
}
