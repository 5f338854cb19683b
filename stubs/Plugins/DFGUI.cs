// Stand-in for the DF-GUI plugin, which is not in the repository: the controls keep the state the
// scripts read and write (position, size, text, sprite, fill, colors), and the host drives their
// events through Click, MouseDown and MouseUp. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public Vector3 RelativePosition { get; set; }
	public Vector2 Size { get; set; }
	public int ZOrder { get; set; }
	public bool IsEnabled { get; set; } = true;
	public float Opacity { get; set; } = 1f;
	public Color32 Color { get; set; } = new Color32(255, 255, 255, 255);

	/// <summary>
	/// The control on the active GameObject of that name, or null.
	/// </summary>
	public static dfControl Find(string name)
	{
		GameObject go = GameObject.Find(name);
		return go ? go.GetComponent<dfControl>() : null;
	}

	public bool Click()
	{
		return Signal("OnClick", new dfMouseEventArgs(this));
	}

	public bool MouseDown()
	{
		return Signal("OnMouseDown", new dfMouseEventArgs(this));
	}

	public bool MouseUp()
	{
		return Signal("OnMouseUp", new dfMouseEventArgs(this));
	}

	// Calls the handler on every script of this GameObject, then of each parent up to the root.
	// A disabled or inactive control takes no input.
	bool Signal(string handler, object args)
	{
		if (!IsEnabled || !gameObject.activeInHierarchy)
			return false;
		Type[] signature = { typeof(dfControl), args.GetType() };
		object[] arguments = { this, args };
		for (Transform t = transform; t != null; t = t.parent)
		{
			foreach (MonoBehaviour script in t.gameObject.GetComponents<MonoBehaviour>())
			{
				MethodInfo method = FindHandler(script.GetType(), handler, signature);
				if (method != null)
					method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
			}
		}
		return true;
	}

	static MethodInfo FindHandler(Type type, string name, Type[] signature)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (; type != null; type = type.BaseType)
		{
			MethodInfo method = type.GetMethod(name, flags, null, signature, null);
			if (method != null)
				return method;
		}
		return null;
	}
}

public class dfMouseEventArgs
{
	public dfControl Source { get; private set; }

	public dfMouseEventArgs(dfControl source)
	{
		Source = source;
	}
}

public class dfTouchEventArgs : dfMouseEventArgs
{
	public dfTouchEventArgs(dfControl source) : base(source)
	{
	}
}

public class dfFont
{
	public int FontSize = 16;
}

public class dfLabel : dfControl
{
	public string Text { get; set; } = "";
	public dfFont Font = new dfFont();
}

public class dfButton : dfControl
{
	public string Text { get; set; } = "";
	public Color32 NormalBackgroundColor { get; set; } = new Color32(255, 255, 255, 255);
	public Color32 HoverBackgroundColor { get; set; } = new Color32(255, 255, 255, 255);
	public Color32 FocusBackgroundColor { get; set; } = new Color32(255, 255, 255, 255);
	public Color32 DisabledColor { get; set; } = new Color32(128, 128, 128, 255);
}

public class dfPanel : dfControl
{
}

public class dfSpriteInfo
{
	public Vector2 sizeInPixels;
}

public class dfSprite : dfControl
{
	// The atlas: only the stat bars "1" to "5" are sized by their name; any other sprite is a
	// blank placeholder.
	static readonly Dictionary<string, Vector2> atlas = new Dictionary<string, Vector2>
	{
		{ "1", new Vector2(20, 16) },
		{ "2", new Vector2(40, 16) },
		{ "3", new Vector2(60, 16) },
		{ "4", new Vector2(80, 16) },
		{ "5", new Vector2(100, 16) },
	};
	static readonly Vector2 placeholder = new Vector2(32, 32);

	public string SpriteName { get; set; } = "";
	public float FillAmount { get; set; } = 1f;

	public dfSpriteInfo SpriteInfo
	{
		get
		{
			Vector2 size;
			if (SpriteName == null || !atlas.TryGetValue(SpriteName, out size))
				size = placeholder;
			return new dfSpriteInfo { sizeInPixels = size };
		}
	}
}

public class dfTabstrip : dfControl
{
	public int SelectedIndex { get; set; }

	// Clicks on the tabs bubble up here; the clicked tab is the child holding the control.
	void OnClick(dfControl control, dfMouseEventArgs args)
	{
		for (Transform t = control.transform; t != null; t = t.parent)
		{
			if (t.parent != transform)
				continue;
			for (int i = 0; i < transform.childCount; i++)
			{
				if (transform.GetChild(i) == t)
					SelectedIndex = i;
			}
			return;
		}
	}
}

/// <summary>
/// Moves this GameObject's control from StartValue to EndValue over Length seconds once played.
/// </summary>
public class dfTweenVector3 : MonoBehaviour
{
	public Vector3 StartValue;
	public Vector3 EndValue;
	public float Length = 1f;

	bool playing;
	float elapsed;

	public void Play()
	{
		playing = true;
		elapsed = 0;
		Move(0);
	}

	void Update()
	{
		if (!playing)
			return;
		elapsed += Time.deltaTime;
		float t = Length > 0 && elapsed < Length ? elapsed / Length : 1f;
		Move(t);
		if (t >= 1f)
			playing = false;
	}

	void Move(float t)
	{
		dfControl control = GetComponent<dfControl>();
		if (control)
			control.RelativePosition = Vector3.Lerp(StartValue, EndValue, t);
	}
}
