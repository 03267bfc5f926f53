/// <summary>
/// Exposes the MonoBehaviour CameraPathBezierAnimator to Lua scripts run through LuaInterface.
/// Register builds the Lua class table, and every other static method is a callback that native Lua
/// code calls: it reads arguments from the Lua stack, touches one member of the animator, and
/// pushes any result back. Method wrappers take the animator as argument 1 and require an exact
/// argument count. Field accessors take the instance at index 1 and, for setters, the new value at
/// index 2. Members registered without a setter are read-only, the eight handler constructors turn
/// a Lua function (optionally bound to a table) into a C# delegate, and every callback turns a
/// thrown exception into a Lua error.
/// </summary>
public class CameraPathBezierAnimatorWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table that the RegFunction and RegVar calls below fill.
		// Passing MonoBehaviour as the base links this class to that type's registration, so
		// inherited members remain reachable from Lua.
		L.BeginClass(typeof(CameraPathBezierAnimator), typeof(UnityEngine.MonoBehaviour));
		// The string on the left is the key Lua code uses, and the callback on the right runs when
		// that key is called, as in anim:Play().
		L.RegFunction("Play", Play);
		L.RegFunction("Stop", Stop);
		L.RegFunction("Pause", Pause);
		// Seek, RecalculatePercentage and DelayPlay each take one number after the instance. Play,
		// Stop, Pause, Reverse, Update and LateUpdate take only the instance.
		L.RegFunction("Seek", Seek);
		L.RegFunction("Reverse", Reverse);
		L.RegFunction("RecalculatePercentage", RecalculatePercentage);
		L.RegFunction("DelayPlay", DelayPlay);
		// Unity also invokes methods named Update and LateUpdate on an enabled MonoBehaviour each
		// frame, so calling these from Lua runs an extra step on top of the engine's own calls.
		L.RegFunction("Update", Update);
		L.RegFunction("LateUpdate", LateUpdate);
		// __eq and __tostring are Lua metamethods, so == between two animator values and
		// tostring(anim) go through these callbacks instead of being looked up by name.
		L.RegFunction("__eq", op_Equality);
		// The string conversion is the shared ToLua implementation, not a callback in this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter. A Lua read such as anim.pathSpeed goes to the
		// getter, and a write such as anim.pathSpeed = 2 goes to the setter.
		L.RegVar("_bezier", get__bezier, set__bezier);
		L.RegVar("playOnStart", get_playOnStart, set_playOnStart);
		L.RegVar("animationTarget", get_animationTarget, set_animationTarget);
		L.RegVar("isCamera", get_isCamera, set_isCamera);
		L.RegVar("playing", get_playing, set_playing);
		L.RegVar("mode", get_mode, set_mode);
		L.RegVar("normalised", get_normalised, set_normalised);
		L.RegVar("editorTime", get_editorTime, set_editorTime);
		L.RegVar("pathTime", get_pathTime, set_pathTime);
		L.RegVar("_percentage", get__percentage, set__percentage);
		L.RegVar("sensitivity", get_sensitivity, set_sensitivity);
		L.RegVar("minX", get_minX, set_minX);
		L.RegVar("maxX", get_maxX, set_maxX);
		L.RegVar("showPreview", get_showPreview, set_showPreview);
		L.RegVar("showScenePreview", get_showScenePreview, set_showScenePreview);
		L.RegVar("useLocalPosition", get_useLocalPosition, set_useLocalPosition);
		L.RegVar("nextAnimation", get_nextAnimation, set_nextAnimation);
		// The eight Animation* entries hold delegates: reading one gives the current handler, and
		// writing one replaces it.
		L.RegVar("AnimationStarted", get_AnimationStarted, set_AnimationStarted);
		L.RegVar("AnimationPaused", get_AnimationPaused, set_AnimationPaused);
		L.RegVar("AnimationStopped", get_AnimationStopped, set_AnimationStopped);
		L.RegVar("AnimationFinished", get_AnimationFinished, set_AnimationFinished);
		L.RegVar("AnimationLooped", get_AnimationLooped, set_AnimationLooped);
		L.RegVar("AnimationPingPong", get_AnimationPingPong, set_AnimationPingPong);
		L.RegVar("AnimationPointReached", get_AnimationPointReached, set_AnimationPointReached);
		L.RegVar("AnimationPointReachedWithNumber", get_AnimationPointReachedWithNumber, set_AnimationPointReachedWithNumber);
		L.RegVar("editorDelayStart", get_editorDelayStart, set_editorDelayStart);
		L.RegVar("pathSpeed", get_pathSpeed, set_pathSpeed);
		// This entry and the next three pass null as the setter. Lua can read isPlaying,
		// percentage, pingPongGoingForward and bezier, but no callback exists to assign them.
		L.RegVar("isPlaying", get_isPlaying, null);
		L.RegVar("percentage", get_percentage, null);
		L.RegVar("pingPongGoingForward", get_pingPongGoingForward, null);
		L.RegVar("bezier", get_bezier, null);
		L.RegVar("lookTarget", get_lookTarget, set_lookTarget);
		// The delegate types are registered as callable constructors, so Lua can build a handler,
		// e.g. AnimationStartedEventHandler(fn) or AnimationStartedEventHandler(fn, self), and
		// then assign it to the matching Animation* field.
		L.RegFunction("AnimationPointReachedWithNumberEventHandler", CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler);
		L.RegFunction("AnimationPointReachedEventHandler", CameraPathBezierAnimator_AnimationPointReachedEventHandler);
		L.RegFunction("AnimationPingPongEventHandler", CameraPathBezierAnimator_AnimationPingPongEventHandler);
		L.RegFunction("AnimationLoopedEventHandler", CameraPathBezierAnimator_AnimationLoopedEventHandler);
		L.RegFunction("AnimationFinishedEventHandler", CameraPathBezierAnimator_AnimationFinishedEventHandler);
		L.RegFunction("AnimationStoppedEventHandler", CameraPathBezierAnimator_AnimationStoppedEventHandler);
		L.RegFunction("AnimationPausedEventHandler", CameraPathBezierAnimator_AnimationPausedEventHandler);
		L.RegFunction("AnimationStartedEventHandler", CameraPathBezierAnimator_AnimationStartedEventHandler);
		// EndClass closes the table opened by BeginClass. None of these members exist in Lua until
		// Register has run to this point.
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native code call this static method as a LuaCSFunction, which
	/// ahead-of-time compiled platforms need. The int returned is the number of values pushed onto
	/// the Lua stack as the call's results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Play(System.IntPtr L)
	{
		// The try wraps the whole body because an exception leaving a native callback can't be
		// handled on the Lua side. The catch hands it to toluaL_exception, which raises it as a
		// Lua error.
		try
		{
			// Exactly one argument, the instance, is accepted. anim:Play() passes 1 and succeeds,
			// while anim:Play(true) passes 2 and fails this check before Play runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject converts argument 1 to the animator type and raises a Lua error when it
			// holds some other type.
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			obj.Play();
			// Zero results: a Lua expression such as local r = anim:Play() leaves r nil.
			return 0;
		}
		catch (System.Exception e)
		{
			// This two-argument form of toluaL_exception has no fallback message. Method wrappers
			// read the instance through CheckObject, not the nil-tolerant ToObject used by the
			// field accessors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Stop follows Play's one-argument rule. Calling it with a dot, anim.Stop(), passes zero
	/// arguments and fails the count check instead of reaching the animator.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Stop(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pause returns nothing to Lua, so a script that needs the resulting state must read a member
	/// such as isPlaying or playing afterwards.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			obj.Pause();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Seek is the first wrapper with a parameter: the instance plus one number, so the required
	/// count is 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Seek(System.IntPtr L)
	{
		try
		{
			// With a colon call, anim:Seek(0.5) puts the instance at index 1 and 0.5 at index 2,
			// giving the count of 2 this check requires. anim:Seek() gives 1 and is rejected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			// luaL_checknumber raises a Lua error for a value that isn't a number and follows
			// Lua's usual string coercion, so "0.5" is accepted. The double it returns is narrowed
			// to float, so 0.1 arrives as about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Seek(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reverse takes nothing but the instance. The wrapper only validates and forwards; whatever
	/// Reverse changes lives inside the animator.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Reverse(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			obj.Reverse();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// RecalculatePercentage is the only method wrapper that sends a value back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RecalculatePercentage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The animator computes the result from the argument after it has been narrowed to
			// float, so a Lua caller's double input is already rounded to float precision here.
			float o = obj.RecalculatePercentage(arg0);
			// lua_pushnumber widens the float to a Lua number without loss. Lua receives the exact
			// float value, e.g. 0.1f shows up as 0.100000001490116.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			// Returning 1 makes the pushed number the call's only result, so local p =
			// anim:RecalculatePercentage(x) receives it.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// DelayPlay takes the instance plus one number, narrowed to float as in Seek. It returns
	/// nothing, so the call itself gives Lua no sign of when or whether playback begins.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DelayPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			// A non-number here raises the error before DelayPlay is called, so nothing gets
			// scheduled on bad input.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.DelayPlay(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Each Lua call runs the animator's Update once, independently of the engine's own frame loop.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			obj.Update();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// If Lua calls both Update and LateUpdate, they run in whatever order the script uses, not the
	/// engine's order of Update before LateUpdate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LateUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 1);
			obj.LateUpdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod, so it is reached by Lua's == operator rather than by name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either side may be nil, which becomes
			// null. Only a C# object that isn't a UnityEngine.Object makes the cast throw and
			// become a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == is chosen.
			// It treats a destroyed object as equal to null, so a destroyed animator compares
			// equal to nil.
			bool o = arg0 == (UnityEngine.Object)arg1;
			// The result goes to Lua as true or false, the single value this callback returns.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters are registered through RegVar, so Lua reaches them as anim._bezier, not as calls.
	/// ToLua.Push picks its overload from the static type CameraPathBezier.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__bezier(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception. It stays
		// null when argument 1 is nil.
		object o = null;

		try
		{
			// ToObject, unlike CheckObject, accepts nil. A nil receiver then makes the field
			// access below throw NullReferenceException, and a receiver of another type makes the
			// cast throw.
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezier ret = ((CameraPathBezierAnimator)o)._bezier;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Passing o together with this message lets toluaL_exception report an indexing error
			// that names the field for the nil-receiver case. Every getter and setter below pairs
			// its own field name with o the same way.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _bezier on a nil value");
		}
	}

	/// <summary>
	/// Bool members are pushed with lua_pushboolean, so Lua gets true or false, never a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_playOnStart(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).playOnStart;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index playOnStart on a nil value");
		}
	}

	/// <summary>
	/// Reference-typed members such as this Transform go through ToLua.Push, which wraps the object
	/// for Lua rather than converting it to a plain value as the bool and float getters do.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_animationTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((CameraPathBezierAnimator)o).animationTarget;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animationTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).isCamera;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isCamera on a nil value");
		}
	}

	/// <summary>
	/// playing is writable from Lua, while isPlaying has a getter only. They are separate members
	/// of the animator, and this wrapper does not relate them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_playing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).playing;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index playing on a nil value");
		}
	}

	/// <summary>
	/// The modes enum is pushed through ToLua.Push rather than as a raw number, and set_mode reads
	/// the same kind of value back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Reading the enum into a typed local before pushing makes Push resolve to its
			// enum-aware form.
			CameraPathBezierAnimator.modes ret = ((CameraPathBezierAnimator)o).mode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_normalised(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).normalised;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normalised on a nil value");
		}
	}

	/// <summary>
	/// Float members go out through lua_pushnumber, which widens float to Lua's number type
	/// exactly, e.g. 1.5f arrives as 1.5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_editorTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o).editorTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index editorTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pathTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o).pathTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pathTime on a nil value");
		}
	}

	/// <summary>
	/// _percentage is both readable and writable here, whereas percentage further down has a getter
	/// only. The wrapper keeps no link between the two.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__percentage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o)._percentage;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _percentage on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sensitivity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o).sensitivity;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sensitivity on a nil value");
		}
	}

	/// <summary>
	/// minX and maxX are read and written independently through their own accessors. Nothing in
	/// this wrapper keeps minX at or below maxX.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_minX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o).minX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index minX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o).maxX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_showPreview(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).showPreview;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showPreview on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_showScenePreview(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).showScenePreview;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showScenePreview on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_useLocalPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).useLocalPosition;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useLocalPosition on a nil value");
		}
	}

	/// <summary>
	/// nextAnimation holds another animator of this same type, pushed like any other reference, so
	/// Lua can index it with the same members registered here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_nextAnimation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator ret = ((CameraPathBezierAnimator)o).nextAnimation;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nextAnimation on a nil value");
		}
	}

	/// <summary>
	/// Delegate getters push the member's current value, which can hold several combined handlers
	/// at once. When no handler has been assigned the value is null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimationStarted(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The local is typed as the specific handler type, so Push receives the delegate
			// rather than a generic object.
			CameraPathBezierAnimator.AnimationStartedEventHandler ret = ((CameraPathBezierAnimator)o).AnimationStarted;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationStarted on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimationPaused(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator.AnimationPausedEventHandler ret = ((CameraPathBezierAnimator)o).AnimationPaused;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPaused on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimationStopped(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator.AnimationStoppedEventHandler ret = ((CameraPathBezierAnimator)o).AnimationStopped;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationStopped on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimationFinished(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator.AnimationFinishedEventHandler ret = ((CameraPathBezierAnimator)o).AnimationFinished;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationFinished on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimationLooped(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator.AnimationLoopedEventHandler ret = ((CameraPathBezierAnimator)o).AnimationLooped;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationLooped on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimationPingPong(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator.AnimationPingPongEventHandler ret = ((CameraPathBezierAnimator)o).AnimationPingPong;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPingPong on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimationPointReached(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator.AnimationPointReachedEventHandler ret = ((CameraPathBezierAnimator)o).AnimationPointReached;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPointReached on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AnimationPointReachedWithNumber(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The WithNumber variant has its own delegate type, distinct from
			// AnimationPointReached's, and its own constructor registered above.
			CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler ret = ((CameraPathBezierAnimator)o).AnimationPointReachedWithNumber;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPointReachedWithNumber on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_editorDelayStart(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o).editorDelayStart;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index editorDelayStart on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pathSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o).pathSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pathSpeed on a nil value");
		}
	}

	/// <summary>
	/// Read-only from Lua: Register gives isPlaying no setter, so this getter is the only callback
	/// that touches it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isPlaying(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).isPlaying;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isPlaying on a nil value");
		}
	}

	/// <summary>
	/// Read-only counterpart of the writable _percentage. It returns a float to Lua like the other
	/// numeric getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_percentage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraPathBezierAnimator)o).percentage;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index percentage on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pingPongGoingForward(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraPathBezierAnimator)o).pingPongGoingForward;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pingPongGoingForward on a nil value");
		}
	}

	/// <summary>
	/// bezier is read-only, while _bezier has both accessors. They are distinct members of the
	/// animator.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bezier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezier ret = ((CameraPathBezierAnimator)o).bezier;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bezier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lookTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((CameraPathBezierAnimator)o).lookTarget;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lookTarget on a nil value");
		}
	}

	/// <summary>
	/// Setters take the instance at index 1 and the new value at index 2, and return 0 because an
	/// assignment yields nothing to Lua. Unlike the method wrappers, they don't check the argument
	/// count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__bezier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			// CheckObject<CameraPathBezier> raises an error for a value of another type before the
			// field is touched, so a failed assignment leaves _bezier unchanged.
			CameraPathBezier arg0 = (CameraPathBezier)LuaInterface.ToLua.CheckObject<CameraPathBezier>(L, 2);
			obj._bezier = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _bezier on a nil value");
		}
	}

	/// <summary>
	/// The boolean is read with tolua's luaL_checkboolean before the assignment, so a rejected
	/// value leaves playOnStart as it was.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_playOnStart(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.playOnStart = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index playOnStart on a nil value");
		}
	}

	/// <summary>
	/// A value that isn't a Transform fails in CheckObject&lt;Transform&gt;, and the old target
	/// stays in place.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_animationTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.animationTarget = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index animationTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isCamera(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isCamera = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isCamera on a nil value");
		}
	}

	/// <summary>
	/// Writing playing only assigns the member; this wrapper calls none of Play, Pause or Stop and
	/// invokes none of the Animation* handlers itself.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_playing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.playing = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index playing on a nil value");
		}
	}

	/// <summary>
	/// Lua writes to anim.mode arrive here with the enum value at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			// The non-generic CheckObject overload takes the enum type explicitly, and the cast
			// unboxes the result. A value of another type fails in CheckObject or in that cast.
			CameraPathBezierAnimator.modes arg0 = (CameraPathBezierAnimator.modes)LuaInterface.ToLua.CheckObject(L, 2, typeof(CameraPathBezierAnimator.modes));
			obj.mode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_normalised(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.normalised = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normalised on a nil value");
		}
	}

	/// <summary>
	/// Numeric setters narrow the Lua double to float as Seek does. Assigning 16777217 stores
	/// 16777216, the nearest float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_editorTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.editorTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index editorTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_pathTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			// pathTime receives the narrowed float as-is; the wrapper applies no range or sign
			// check.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.pathTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pathTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__percentage(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Assigning _percentage writes the value as given, with no clamping here; a Lua value
			// of 1.5 is stored as 1.5.
			obj._percentage = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _percentage on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sensitivity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// sensitivity accepts any number, including zero or negative values, as far as this
			// wrapper is concerned.
			obj.sensitivity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index sensitivity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_minX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.minX = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index minX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.maxX = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_showPreview(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.showPreview = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showPreview on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_showScenePreview(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.showScenePreview = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showScenePreview on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_useLocalPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.useLocalPosition = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useLocalPosition on a nil value");
		}
	}

	/// <summary>
	/// Accepts only another CameraPathBezierAnimator, checked by CheckObject before the field is
	/// written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_nextAnimation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			CameraPathBezierAnimator arg0 = (CameraPathBezierAnimator)LuaInterface.ToLua.CheckObject<CameraPathBezierAnimator>(L, 2);
			obj.nextAnimation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nextAnimation on a nil value");
		}
	}

	/// <summary>
	/// The setter uses plain assignment, not +=, so anim.AnimationStarted = h replaces the member's
	/// value as a whole instead of adding h to the handlers already there.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimationStarted(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			// CheckDelegate converts argument 2 into this handler type before the assignment runs.
			// A failed conversion raises an error and leaves the existing handler in place.
			CameraPathBezierAnimator.AnimationStartedEventHandler arg0 = (CameraPathBezierAnimator.AnimationStartedEventHandler)LuaInterface.ToLua.CheckDelegate<CameraPathBezierAnimator.AnimationStartedEventHandler>(L, 2);
			obj.AnimationStarted = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationStarted on a nil value");
		}
	}

	/// <summary>
	/// Like AnimationStarted, assigning AnimationPaused from Lua replaces its value rather than
	/// adding to it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimationPaused(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			CameraPathBezierAnimator.AnimationPausedEventHandler arg0 = (CameraPathBezierAnimator.AnimationPausedEventHandler)LuaInterface.ToLua.CheckDelegate<CameraPathBezierAnimator.AnimationPausedEventHandler>(L, 2);
			obj.AnimationPaused = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPaused on a nil value");
		}
	}

	/// <summary>
	/// Same replace-on-assign rule as the other delegate setters, applied to AnimationStopped.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimationStopped(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			CameraPathBezierAnimator.AnimationStoppedEventHandler arg0 = (CameraPathBezierAnimator.AnimationStoppedEventHandler)LuaInterface.ToLua.CheckDelegate<CameraPathBezierAnimator.AnimationStoppedEventHandler>(L, 2);
			obj.AnimationStopped = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationStopped on a nil value");
		}
	}

	/// <summary>
	/// AnimationFinished gets its handler the same way: the conversion happens first, then one
	/// assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimationFinished(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			CameraPathBezierAnimator.AnimationFinishedEventHandler arg0 = (CameraPathBezierAnimator.AnimationFinishedEventHandler)LuaInterface.ToLua.CheckDelegate<CameraPathBezierAnimator.AnimationFinishedEventHandler>(L, 2);
			obj.AnimationFinished = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationFinished on a nil value");
		}
	}

	/// <summary>
	/// AnimationLooped is set by replacement; to keep both an old and a new handler, Lua has to
	/// supply a delegate that covers both.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimationLooped(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			CameraPathBezierAnimator.AnimationLoopedEventHandler arg0 = (CameraPathBezierAnimator.AnimationLoopedEventHandler)LuaInterface.ToLua.CheckDelegate<CameraPathBezierAnimator.AnimationLoopedEventHandler>(L, 2);
			obj.AnimationLooped = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationLooped on a nil value");
		}
	}

	/// <summary>
	/// AnimationPingPong's setter takes only its own delegate type at index 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimationPingPong(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			CameraPathBezierAnimator.AnimationPingPongEventHandler arg0 = (CameraPathBezierAnimator.AnimationPingPongEventHandler)LuaInterface.ToLua.CheckDelegate<CameraPathBezierAnimator.AnimationPingPongEventHandler>(L, 2);
			obj.AnimationPingPong = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPingPong on a nil value");
		}
	}

	/// <summary>
	/// AnimationPointReached and AnimationPointReachedWithNumber are separate members, and setting
	/// one leaves the other untouched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimationPointReached(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			CameraPathBezierAnimator.AnimationPointReachedEventHandler arg0 = (CameraPathBezierAnimator.AnimationPointReachedEventHandler)LuaInterface.ToLua.CheckDelegate<CameraPathBezierAnimator.AnimationPointReachedEventHandler>(L, 2);
			obj.AnimationPointReached = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPointReached on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_AnimationPointReachedWithNumber(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler arg0 = (CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler)LuaInterface.ToLua.CheckDelegate<CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler>(L, 2);
			obj.AnimationPointReachedWithNumber = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AnimationPointReachedWithNumber on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_editorDelayStart(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.editorDelayStart = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index editorDelayStart on a nil value");
		}
	}

	/// <summary>
	/// pathSpeed is narrowed to float like the other numeric setters, so 0.1 is stored as about
	/// 0.100000001.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_pathSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.pathSpeed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pathSpeed on a nil value");
		}
	}

	/// <summary>
	/// lookTarget takes a Transform at index 2, checked the same way as animationTarget.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lookTarget(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraPathBezierAnimator obj = (CameraPathBezierAnimator)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.lookTarget = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lookTarget on a nil value");
		}
	}

	/// <summary>
	/// Builds a C# AnimationPointReachedWithNumberEventHandler around a Lua function so Lua can
	/// store it in the matching field. On success it returns exactly one value, the new delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments, which selects the form: 1 means a bare
			// function, and anything more means a function plus a self table.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// The function must be argument 1. Zero arguments, or a value there that isn't a
			// function, raises a Lua error before any delegate is made.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// Worked case: Handler(fn) gives count 1 and takes this branch. Handler(fn, obj) gives
			// count 2 and goes to the else. Handler(fn, obj, extra) also goes to the else, and the
			// third argument is never read.
			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				// When more than one argument is given, argument 2 must be a Lua table; a number
				// or string there raises an error instead of being ignored.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				// The table is bound to the function so each invocation calls fn with self as its
				// first argument, the usual way to attach a Lua object's method.
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			// Both branches push one delegate, so the result count is 1 on every path that doesn't
			// throw.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same constructor shape for AnimationPointReachedEventHandler: one function, optionally
	/// followed by a self table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CameraPathBezierAnimator_AnimationPointReachedEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPointReachedEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				// self is read only in this branch, so a one-argument call never inspects index 2.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPointReachedEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an AnimationPingPongEventHandler. The delegate type passed to DelegateTraits is the
	/// only thing that differs from the other constructors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CameraPathBezierAnimator_AnimationPingPongEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPingPongEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPingPongEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an AnimationLoopedEventHandler. Pass the result to anim.AnimationLooped, since a
	/// delegate of one event type isn't the same type as another's.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CameraPathBezierAnimator_AnimationLoopedEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationLoopedEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationLoopedEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an AnimationFinishedEventHandler from fn, or from fn bound to a self table when a
	/// second argument is present.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CameraPathBezierAnimator_AnimationFinishedEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationFinishedEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationFinishedEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an AnimationStoppedEventHandler. Errors from a missing function or a bad self table
	/// are turned into Lua errors by the catch below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CameraPathBezierAnimator_AnimationStoppedEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationStoppedEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationStoppedEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an AnimationPausedEventHandler using the argument-count rule described for the
	/// WithNumber constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CameraPathBezierAnimator_AnimationPausedEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPausedEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPausedEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds an AnimationStartedEventHandler, the type set_AnimationStarted converts its value to.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CameraPathBezierAnimator_AnimationStartedEventHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationStartedEventHandler>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationStartedEventHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
