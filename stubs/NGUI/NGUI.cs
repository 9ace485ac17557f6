// Stand-in for the NGUI widgets the game uses: sprites, labels and sliders hold their values, and
// TweenPosition moves an object on real time, as NGUI's tweens do, so it also runs while paused.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public class UISlicedSprite : UISprite { }

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISlider : MonoBehaviour {
	public float sliderValue;
}

public static class NGUIDebug {
	public static void Log (string text) { Debug.Log(text); }
}

public class TweenPosition : MonoBehaviour {
	Vector3 from, to;
	float duration, startTime;
	bool playing;

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos) {
		TweenPosition tween = go.GetComponent<TweenPosition>();
		if (tween == null) tween = go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.startTime = Time.realtimeSinceStartup;
		tween.playing = true;
		return tween;
	}

	void Update () {
		if (!playing) return;
		float factor = (Time.realtimeSinceStartup - startTime) / duration;
		transform.localPosition = Vector3.Lerp(from, to, factor);
		playing = factor < 1;
	}
}
