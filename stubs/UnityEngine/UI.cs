// A stand-in for the Unity engine's UI: a text and a slider.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Slider : Component
	{
		public float minValue;
		public float maxValue = 1;
		float current;

		// Kept within minValue .. maxValue, as a slider keeps it.
		public float value
		{
			get => current;
			set => current = System.Math.Clamp(value, minValue, maxValue);
		}
	}
}
