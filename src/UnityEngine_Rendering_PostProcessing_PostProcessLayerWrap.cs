/*
 * Exposes the post-processing layer component to Lua scripts through the ToLua binding layer.
 * Register builds the Lua class table, binding each method name and property to a static callback
 * in this class. Each callback reads the target component and its arguments from the Lua stack,
 * checks their types, calls the real component, pushes any result, and returns how many values it
 * pushed. Any C# exception raised along the way is turned into a Lua error by toluaL_exception.
 * Property callbacks take the component from stack slot 1 without a type check, while method
 * callbacks check it by type first.
 */
using System;
using LuaInterface;

/// <summary>
/// Static glue class with no state of its own: every callback works only on what the Lua stack
/// holds when it is called.
/// </summary>
public class UnityEngine_Rendering_PostProcessing_PostProcessLayerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because those
	/// two calls open and close the class table being filled. Passing MonoBehaviour as the base
	/// type lets Lua find inherited members through the base class table instead of rebinding them
	/// here.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Init", Init);
		L.RegFunction("InitBundles", InitBundles);
		L.RegFunction("GetBundle", GetBundle);
		L.RegFunction("BakeMSVOMap", BakeMSVOMap);
		L.RegFunction("ResetHistory", ResetHistory);
		L.RegFunction("HasOpaqueOnlyEffects", HasOpaqueOnlyEffects);
		L.RegFunction("HasActiveEffects", HasActiveEffects);
		L.RegFunction("UpdateVolumeSystem", UpdateVolumeSystem);
		L.RegFunction("RenderOpaqueOnly", RenderOpaqueOnly);
		L.RegFunction("Render", Render);
		// Maps Lua's == on two layer userdata to op_Equality below, so the comparison uses Unity
		// object equality rather than reference identity of the Lua wrappers.
		L.RegFunction("__eq", op_Equality);
		// The shared ToLua string conversion is reused here, so tostring on a layer gives the same
		// text as on other bound objects.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("volumeTrigger", get_volumeTrigger, set_volumeTrigger);
		L.RegVar("volumeLayer", get_volumeLayer, set_volumeLayer);
		L.RegVar("stopNaNPropagation", get_stopNaNPropagation, set_stopNaNPropagation);
		L.RegVar("finalBlitToCameraTarget", get_finalBlitToCameraTarget, set_finalBlitToCameraTarget);
		L.RegVar("antialiasingMode", get_antialiasingMode, set_antialiasingMode);
		L.RegVar("temporalAntialiasing", get_temporalAntialiasing, set_temporalAntialiasing);
		L.RegVar("subpixelMorphologicalAntialiasing", get_subpixelMorphologicalAntialiasing, set_subpixelMorphologicalAntialiasing);
		L.RegVar("fastApproximateAntialiasing", get_fastApproximateAntialiasing, set_fastApproximateAntialiasing);
		L.RegVar("fog", get_fog, set_fog);
		L.RegVar("debugLayer", get_debugLayer, set_debugLayer);
		L.RegVar("breakBeforeColorGrading", get_breakBeforeColorGrading, set_breakBeforeColorGrading);
		// A null setter makes this field read-only from Lua, and the same holds for the next two
		// fields. Only their getters exist below.
		L.RegVar("sortedBundles", get_sortedBundles, null);
		L.RegVar("cameraDepthFlags", get_cameraDepthFlags, null);
		L.RegVar("haveBundlesBeenInited", get_haveBundlesBeenInited, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable Lua function so it can be handed to the
	/// Lua runtime on ahead-of-time compiled platforms. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Two slots are expected: the component itself in slot 1, followed by the resources
			// object. This matches Lua's colon call form, layer:Init(resources).
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			UnityEngine.Rendering.PostProcessing.PostProcessResources arg0 = (UnityEngine.Rendering.PostProcessing.PostProcessResources)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.PostProcessResources));
			obj.Init(arg0);
			// Returning 0 tells Lua that no values were pushed, so the call yields nothing to the
			// script.
			return 0;
		}
		catch(Exception e)
		{
			// The exception is converted into a Lua error, so a failure in Init surfaces in the
			// calling script instead of escaping into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitBundles(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			obj.InitBundles();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			// Slot 2 must hold a System.Type object passed from Lua, not a type name string. It
			// selects which bundle GetBundle looks up.
			System.Type arg0 = ToLua.CheckMonoType(L, 2);
			UnityEngine.Rendering.PostProcessing.PostProcessBundle o = obj.GetBundle(arg0);
			// The bundle is pushed as a single return value, and the method reports that count
			// with return 1.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BakeMSVOMap(IntPtr L)
	{
		try
		{
			// Overloads are told apart only by argument count, counting the component in slot 1.
			// With 6 slots the final boolean is passed as false; with 7 slots the script supplies
			// it. For example, layer:BakeMSVOMap(cmd, cam, dst, depth, true) fills 6 slots and
			// takes the first branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 6)
			{
				UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
				UnityEngine.Rendering.CommandBuffer arg0 = (UnityEngine.Rendering.CommandBuffer)ToLua.CheckObject<UnityEngine.Rendering.CommandBuffer>(L, 2);
				UnityEngine.Camera arg1 = (UnityEngine.Camera)ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
				// The render target identifier is a struct, so it is read through StackTraits
				// rather than the object check used for class arguments.
				UnityEngine.Rendering.RenderTargetIdentifier arg2 = StackTraits<UnityEngine.Rendering.RenderTargetIdentifier>.Check(L, 4);
				// Slot 5 is read as a Nullable, so the C# method receives either a target
				// identifier or none.
				System.Nullable<UnityEngine.Rendering.RenderTargetIdentifier> arg3 = ToLua.CheckNullable<UnityEngine.Rendering.RenderTargetIdentifier>(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				obj.BakeMSVOMap(arg0, arg1, arg2, arg3, arg4, false);
				return 0;
			}
			else if (count == 7)
			{
				UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
				UnityEngine.Rendering.CommandBuffer arg0 = (UnityEngine.Rendering.CommandBuffer)ToLua.CheckObject<UnityEngine.Rendering.CommandBuffer>(L, 2);
				UnityEngine.Camera arg1 = (UnityEngine.Camera)ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
				UnityEngine.Rendering.RenderTargetIdentifier arg2 = StackTraits<UnityEngine.Rendering.RenderTargetIdentifier>.Check(L, 4);
				System.Nullable<UnityEngine.Rendering.RenderTargetIdentifier> arg3 = ToLua.CheckNullable<UnityEngine.Rendering.RenderTargetIdentifier>(L, 5);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
				obj.BakeMSVOMap(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			// Any other argument count reaches this line without calling the component and raises
			// a Lua error that names the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Rendering.PostProcessing.PostProcessLayer.BakeMSVOMap");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetHistory(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			obj.ResetHistory();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasOpaqueOnlyEffects(IntPtr L)
	{
		try
		{
			// The render context must be passed explicitly from Lua, because the binding does not
			// create one.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			UnityEngine.Rendering.PostProcessing.PostProcessRenderContext arg0 = (UnityEngine.Rendering.PostProcessing.PostProcessRenderContext)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.PostProcessRenderContext));
			bool o = obj.HasOpaqueOnlyEffects(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasActiveEffects(IntPtr L)
	{
		try
		{
			// Three slots are expected: the component, then the event, then the render context, in
			// that order.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			// The event enum value is unboxed from a checked object read, so a plain Lua number in
			// slot 2 is not what this line expects.
			UnityEngine.Rendering.PostProcessing.PostProcessEvent arg0 = (UnityEngine.Rendering.PostProcessing.PostProcessEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.PostProcessEvent));
			UnityEngine.Rendering.PostProcessing.PostProcessRenderContext arg1 = (UnityEngine.Rendering.PostProcessing.PostProcessRenderContext)ToLua.CheckObject(L, 3, typeof(UnityEngine.Rendering.PostProcessing.PostProcessRenderContext));
			bool o = obj.HasActiveEffects(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateVolumeSystem(IntPtr L)
	{
		try
		{
			// The camera must come before the command buffer, matching the order the C# method
			// takes them.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			UnityEngine.Rendering.CommandBuffer arg1 = (UnityEngine.Rendering.CommandBuffer)ToLua.CheckObject<UnityEngine.Rendering.CommandBuffer>(L, 3);
			obj.UpdateVolumeSystem(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderOpaqueOnly(IntPtr L)
	{
		try
		{
			// RenderOpaqueOnly and Render share the same two-slot shape. Both only forward the
			// context and return nothing to Lua.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			UnityEngine.Rendering.PostProcessing.PostProcessRenderContext arg0 = (UnityEngine.Rendering.PostProcessing.PostProcessRenderContext)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.PostProcessRenderContext));
			obj.RenderOpaqueOnly(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Render(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)ToLua.CheckObject(L, 1, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer));
			UnityEngine.Rendering.PostProcessing.PostProcessRenderContext arg0 = (UnityEngine.Rendering.PostProcessing.PostProcessRenderContext)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.PostProcessRenderContext));
			obj.Render(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Neither side is type-checked. A nil gives null, and a value that is not a Unity
			// object makes the cast throw, which the catch turns into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's == overload, so a destroyed object compares
			// equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_volumeTrigger(IntPtr L)
	{
		// The target is declared outside the try block so the catch can hand whatever was read
		// from slot 1 to toluaL_exception, together with the nil-index message. Every property
		// callback below follows this pattern.
		object o = null;

		try
		{
			// Properties are reached through Lua's index metamethods, so slot 1 is the object
			// being indexed. It is fetched without a type check and then cast, and a wrong type
			// throws inside the try.
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Transform ret = obj.volumeTrigger;
			// The transform is pushed through the general Push overload, which suits a class that
			// may have subclasses.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index volumeTrigger on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_volumeLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.LayerMask ret = obj.volumeLayer;
			// LayerMask has its own push helper, used in place of the general object push.
			ToLua.PushLayerMask(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index volumeLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stopNaNPropagation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			bool ret = obj.stopNaNPropagation;
			// Boolean fields are pushed as native Lua booleans, not as boxed objects.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index stopNaNPropagation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_finalBlitToCameraTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			bool ret = obj.finalBlitToCameraTarget;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finalBlitToCameraTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_antialiasingMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.PostProcessLayer.Antialiasing ret = obj.antialiasingMode;
			// The enum value goes through the general Push, so Lua receives the bound enum rather
			// than a bare integer.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index antialiasingMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_temporalAntialiasing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.TemporalAntialiasing ret = obj.temporalAntialiasing;
			// PushSealed is used for the field's declared class type; the other settings objects
			// below are pushed the same way.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index temporalAntialiasing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_subpixelMorphologicalAntialiasing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.SubpixelMorphologicalAntialiasing ret = obj.subpixelMorphologicalAntialiasing;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index subpixelMorphologicalAntialiasing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fastApproximateAntialiasing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.FastApproximateAntialiasing ret = obj.fastApproximateAntialiasing;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fastApproximateAntialiasing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.Fog ret = obj.fog;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_debugLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.PostProcessDebugLayer ret = obj.debugLayer;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index debugLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_breakBeforeColorGrading(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			bool ret = obj.breakBeforeColorGrading;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index breakBeforeColorGrading on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortedBundles(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			// The whole dictionary, keyed by event and holding lists of bundle references, is
			// pushed as one value. Lua gets the object itself and not a table built from its
			// entries.
			System.Collections.Generic.Dictionary<UnityEngine.Rendering.PostProcessing.PostProcessEvent, System.Collections.Generic.List<UnityEngine.Rendering.PostProcessing.PostProcessLayer.SerializedBundleRef>> ret = obj.sortedBundles;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortedBundles on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraDepthFlags(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.DepthTextureMode ret = obj.cameraDepthFlags;
			// The depth texture mode is a flags enum, so the pushed value can combine several
			// modes.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraDepthFlags on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_haveBundlesBeenInited(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			bool ret = obj.haveBundlesBeenInited;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index haveBundlesBeenInited on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_volumeTrigger(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			// The transform is read with the generic CheckObject, so a value of the wrong type in
			// slot 2 raises an error before the field is assigned.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.volumeTrigger = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index volumeTrigger on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_volumeLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			// The layer mask is converted with ToLayerMask rather than a checked read, unlike the
			// other setters here.
			UnityEngine.LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			obj.volumeLayer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index volumeLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stopNaNPropagation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			// luaL_checkboolean requires a boolean in slot 2, so a number or string raises an
			// error and leaves the field unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.stopNaNPropagation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index stopNaNPropagation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_finalBlitToCameraTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.finalBlitToCameraTarget = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finalBlitToCameraTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_antialiasingMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			// The enum arrives as a checked boxed object and is cast back to the nested
			// Antialiasing type before it is assigned.
			UnityEngine.Rendering.PostProcessing.PostProcessLayer.Antialiasing arg0 = (UnityEngine.Rendering.PostProcessing.PostProcessLayer.Antialiasing)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.PostProcessLayer.Antialiasing));
			obj.antialiasingMode = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index antialiasingMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_temporalAntialiasing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			// Each settings object setter replaces the whole reference the component holds; the
			// next three setters work the same way.
			UnityEngine.Rendering.PostProcessing.TemporalAntialiasing arg0 = (UnityEngine.Rendering.PostProcessing.TemporalAntialiasing)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.TemporalAntialiasing));
			obj.temporalAntialiasing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index temporalAntialiasing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_subpixelMorphologicalAntialiasing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.SubpixelMorphologicalAntialiasing arg0 = (UnityEngine.Rendering.PostProcessing.SubpixelMorphologicalAntialiasing)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.SubpixelMorphologicalAntialiasing));
			obj.subpixelMorphologicalAntialiasing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index subpixelMorphologicalAntialiasing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fastApproximateAntialiasing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.FastApproximateAntialiasing arg0 = (UnityEngine.Rendering.PostProcessing.FastApproximateAntialiasing)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.FastApproximateAntialiasing));
			obj.fastApproximateAntialiasing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fastApproximateAntialiasing on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			UnityEngine.Rendering.PostProcessing.Fog arg0 = (UnityEngine.Rendering.PostProcessing.Fog)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.Fog));
			obj.fog = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_debugLayer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			// The debug layer is replaced as a whole object, just like the antialiasing and fog
			// settings above.
			UnityEngine.Rendering.PostProcessing.PostProcessDebugLayer arg0 = (UnityEngine.Rendering.PostProcessing.PostProcessDebugLayer)ToLua.CheckObject(L, 2, typeof(UnityEngine.Rendering.PostProcessing.PostProcessDebugLayer));
			obj.debugLayer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index debugLayer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_breakBeforeColorGrading(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Rendering.PostProcessing.PostProcessLayer obj = (UnityEngine.Rendering.PostProcessing.PostProcessLayer)o;
			// This matches the getter: a Lua boolean in slot 2 sets the flag directly.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.breakBeforeColorGrading = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index breakBeforeColorGrading on a nil value");
		}
	}
}
