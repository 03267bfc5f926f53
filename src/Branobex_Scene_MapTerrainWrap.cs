/// <summary>
/// Exposes Branobex.Scene.MapTerrain to Lua through the ToLua binding layer. Register builds one
/// Lua class table that maps each Lua name to a static callback here, plus read-only accessors for
/// two static strings and the instance grid field. Each callback checks the argument count and
/// types on the Lua stack, converts them to Unity or C# values, calls the matching MapTerrain
/// member, pushes any result, and returns how many values it pushed. Instance members expect the
/// MapTerrain in stack slot 1, as Lua's colon call supplies it, while static members read their
/// first argument from slot 1. Every managed exception is caught and turned into a Lua error
/// instead of unwinding through native Lua frames.
/// </summary>
public class Branobex_Scene_MapTerrainWrap
{
	/// <summary>
	/// Must run on a LuaState before any Lua code uses MapTerrain. Every RegFunction and RegVar
	/// between BeginClass and EndClass lands in that one class table, so new bindings belong inside
	/// that pair. Passing null as the setter makes OBSTACLE_FLG, AREAID_FLG and grid read-only from
	/// Lua.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Branobex.Scene.MapTerrain), typeof(System.Object));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("FindPath", FindPath);
		L.RegFunction("GetOffsetEnable", GetOffsetEnable);
		L.RegFunction("GetCanMoveAngel", GetCanMoveAngel);
		L.RegFunction("InitTerrain", InitTerrain);
		L.RegFunction("IsPathWalkable", IsPathWalkable);
		L.RegFunction("GetAreaId", GetAreaId);
		L.RegFunction("IsInSameGrid", IsInSameGrid);
		L.RegFunction("GetGridPos", GetGridPos);
		L.RegFunction("InitObstacle", InitObstacle);
		L.RegFunction("ChangeObstacleState", ChangeObstacleState);
		L.RegFunction("IsWalkable", IsWalkable);
		L.RegFunction("IsWalkRound", IsWalkRound);
		L.RegFunction("CanWalkTo", CanWalkTo);
		L.RegFunction("IsWalkPath", IsWalkPath);
		L.RegFunction("GetPointAreaId", GetPointAreaId);
		L.RegFunction("CheckInTerrain", CheckInTerrain);
		L.RegFunction("GetWalkPoint", GetWalkPoint);
		L.RegFunction("GetJumpFreePoint", GetJumpFreePoint);
		L.RegFunction("SampleTerrainPosition", SampleTerrainPosition);
		L.RegFunction("SampleTerrainPositionAndSetPos", SampleTerrainPositionAndSetPos);
		L.RegFunction("Raycast", Raycast);
		// Lua creates instances through New, which maps to the constructor wrapper below;
		// __tostring routes Lua's tostring on an instance to the shared ToLua helper.
		L.RegFunction("New", _CreateBranobex_Scene_MapTerrain);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("OBSTACLE_FLG", get_OBSTACLE_FLG, null);
		L.RegVar("AREAID_FLG", get_AREAID_FLG, null);
		L.RegVar("grid", get_grid, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native code call this static method through a function pointer, which
	/// ahead-of-time compiled platforms require for Lua C functions. As with every callback here,
	/// the int returned is the number of values left for Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBranobex_Scene_MapTerrain(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is bound, so any argument, for example
			// MapTerrain.New(1), falls through to the Lua error below.
			if (count == 0)
			{
				Branobex.Scene.MapTerrain obj = new Branobex.Scene.MapTerrain();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Branobex.Scene.MapTerrain.New");
		}
		catch(System.Exception e)
		{
			// The managed exception becomes a Lua error here rather than crossing the native
			// boundary; every callback in this class ends with the same catch.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(System.IntPtr L)
	{
		try
		{
			// The exact count of zero means GetInstance must be called with a dot;
			// MapTerrain:GetInstance() passes the class table as an argument and fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Branobex.Scene.MapTerrain o = Branobex.Scene.MapTerrain.GetInstance();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FindPath(System.IntPtr L)
	{
		try
		{
			// Slot 1 is the receiver and slots 2 and 3 are the two points, so Lua calls
			// terrain:FindPath(a, b); CheckObject rejects a receiver of another type before either
			// point is read.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			string o = obj.FindPath(arg0, arg1);
			// The result reaches Lua as a single string, not as a table of points.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetOffsetEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// Lua numbers arrive as doubles. The int cast truncates toward zero, so 2.9 becomes 2
			// and -2.9 becomes -2, while the float cast in slot 4 only narrows precision.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3 o = obj.GetOffsetEnable(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCanMoveAngel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// Same layout as GetOffsetEnable (point, truncated int, float), but the result is an
			// int pushed with lua_pushinteger.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int o = obj.GetCanMoveAngel(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitTerrain(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count alone: two slots (receiver and string) call
			// the one-argument InitTerrain, three add a callback, and any other count raises the
			// error below.
			if (count == 2)
			{
				Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.InitTerrain(arg0);
				// Nothing is pushed, so zero results return to Lua.
				return 0;
			}
			else if (count == 3)
			{
				Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// CheckDelegate turns the Lua function in slot 3 into a System.Action, which is
				// then passed to the two-argument overload.
				System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
				obj.InitTerrain(arg0, arg1);
				return 0;
			}
			
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Scene.MapTerrain.InitTerrain");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPathWalkable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// Both trailing numbers are narrowed to float, unlike GetOffsetEnable and
			// GetCanMoveAngel, whose slot 3 is truncated to int.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.IsPathWalkable(arg0, arg1, arg2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAreaId(System.IntPtr L)
	{
		try
		{
			// Receiver plus one point; the int result goes back as a Lua integer.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			int o = obj.GetAreaId(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsInSameGrid(System.IntPtr L)
	{
		try
		{
			// Both points are converted before the call, and the bool result is pushed as a Lua
			// boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			bool o = obj.IsInSameGrid(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetGridPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			// The result is a Vector2, pushed through the Vector2 overload of Push rather than as
			// a Vector3.
			UnityEngine.Vector2 o = obj.GetGridPos(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitObstacle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Dispatch matches InitTerrain: the receiver alone calls the parameterless overload,
			// and the receiver plus a Lua function calls the System.Action overload.
			if (count == 1)
			{
				Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
				obj.InitObstacle();
				return 0;
			}
			else if (count == 2)
			{
				Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
				System.Action arg0 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				obj.InitObstacle(arg0);
				return 0;
			}
			
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Scene.MapTerrain.InitObstacle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeObstacleState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			// The id is truncated like other int slots, e.g. 4.5 becomes 4. luaL_checkboolean
			// requires a real boolean in slot 3, so nil or a number raises an error instead of
			// counting as false.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.ChangeObstacleState(arg0, arg1);
			// Returns zero because the call has no result for Lua.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsWalkable(System.IntPtr L)
	{
		try
		{
			// IsWalkable, IsWalkRound, GetPointAreaId and CheckInTerrain share this layout:
			// exactly a receiver and one point, returning one value.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			bool o = obj.IsWalkable(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsWalkRound(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			bool o = obj.IsWalkRound(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CanWalkTo(System.IntPtr L)
	{
		try
		{
			// CanWalkTo and IsWalkPath take the same two points and differ only in the MapTerrain
			// member they call.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			bool o = obj.CanWalkTo(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsWalkPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			bool o = obj.IsWalkPath(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetPointAreaId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			int o = obj.GetPointAreaId(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CheckInTerrain(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			bool o = obj.CheckInTerrain(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetWalkPoint(System.IntPtr L)
	{
		try
		{
			// GetWalkPoint and GetJumpFreePoint share one layout: a point plus two numbers
			// narrowed to float, returning a Vector3.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3 o = obj.GetWalkPoint(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetJumpFreePoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)LuaInterface.ToLua.CheckObject<Branobex.Scene.MapTerrain>(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Vector3 o = obj.GetJumpFreePoint(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SampleTerrainPosition(System.IntPtr L)
	{
		try
		{
			// SampleTerrainPosition is static, so its point is in slot 1; a colon call would add
			// the class table and fail the exact count of one.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 o = Branobex.Scene.MapTerrain.SampleTerrainPosition(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SampleTerrainPositionAndSetPos(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Overloads are tried in order, and the first branch whose count and slot types both
			// match wins. A valid count with a wrong type, such as a number in slot 1, matches no
			// branch and reaches the error below.
			if(count == 1 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				Branobex.Scene.MapTerrain.SampleTerrainPositionAndSetPos(arg0);
				// The static overloads return nothing to Lua; they act only on the object passed
				// in.
				return 0;
			}
			else if(count == 1 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				Branobex.Scene.MapTerrain.SampleTerrainPositionAndSetPos(arg0);
				return 0;
			}
			else if(count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.GameObject, UnityEngine.Vector3>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				Branobex.Scene.MapTerrain.SampleTerrainPositionAndSetPos(arg0, arg1);
				return 0;
			}
			else if(count == 2 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Component, UnityEngine.Vector3>(L, 1))
			{
				UnityEngine.Component arg0 = (UnityEngine.Component)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
				Branobex.Scene.MapTerrain.SampleTerrainPositionAndSetPos(arg0, arg1);
				return 0;
			}
			
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Scene.MapTerrain.SampleTerrainPositionAndSetPos");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Raycast(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Raycast is static. One slot selects Raycast(Vector3), and two slots add an int in
			// slot 2 that is truncated from the Lua number, e.g. 3.7 becomes 3.
			if (count == 1)
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				float o = Branobex.Scene.MapTerrain.Raycast(arg0);
				// The float result is pushed as a Lua number.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float o = Branobex.Scene.MapTerrain.Raycast(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Scene.MapTerrain.Raycast");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_OBSTACLE_FLG(System.IntPtr L)
	{
		try
		{
			// Reads the static string each time Lua indexes the field, with no instance needed;
			// the field has no setter.
			LuaInterface.LuaDLL.lua_pushstring(L, Branobex.Scene.MapTerrain.OBSTACLE_FLG);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AREAID_FLG(System.IntPtr L)
	{
		try
		{
			// Same static read-only pattern as OBSTACLE_FLG.
			LuaInterface.LuaDLL.lua_pushstring(L, Branobex.Scene.MapTerrain.AREAID_FLG);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_grid(System.IntPtr L)
	{
		// Declared outside the try so the catch can hand whatever was fetched to the error
		// routine.
		object o = null;

		try
		{
			// ToObject does no type check. A value that is not a MapTerrain fails the cast below,
			// and a nil receiver fails on the field access; both end in the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Scene.MapTerrain obj = (Branobex.Scene.MapTerrain)o;
			Branobex.Scene.Grid ret = obj.grid;
			// The grid object is pushed as a userdata reference for Lua to index further.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// The error routine gets the fetched object and a nil-index message along with the
			// exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index grid on a nil value");
		}
	}
}
