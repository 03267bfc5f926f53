/// <summary>
/// Exposes Core.Net.ByteBuffer to Lua scripts through the ToLua binding layer. Register builds the
/// Lua class and binds each script-visible name to one static callback. Each callback reads its
/// arguments off the Lua stack, with the buffer itself at index 1, calls the matching ByteBuffer
/// method, and pushes any result back. The int it returns tells Lua how many values it left on the
/// stack: 0 for the writes, Close and Flush, and 1 for the reads, ToBytes and New. Any exception
/// thrown inside a callback is caught and turned into a Lua error, and Register must run on a
/// LuaState before scripts can call New or any method.
/// </summary>
public class Core_Net_ByteBufferWrap
{
	/// <summary>
	/// Called once per LuaState while bindings are set up. Every RegFunction must sit between
	/// BeginClass and EndClass, because each one adds an entry to the class that BeginClass opened.
	/// The string in each RegFunction is the name Lua code calls, so renaming one breaks every
	/// script that uses it.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Core.Net.ByteBuffer), typeof(System.Object), null);
		L.RegFunction("Close", Close);
		L.RegFunction("WriteByte", WriteByte);
		L.RegFunction("WriteInt", WriteInt);
		L.RegFunction("WriteShort", WriteShort);
		L.RegFunction("WriteLong", WriteLong);
		L.RegFunction("WriteFloat", WriteFloat);
		L.RegFunction("WriteDouble", WriteDouble);
		L.RegFunction("WriteString", WriteString);
		L.RegFunction("WriteBytes", WriteBytes);
		L.RegFunction("WriteBuffer", WriteBuffer);
		L.RegFunction("ReadByte", ReadByte);
		L.RegFunction("ReadInt", ReadInt);
		L.RegFunction("ReadShort", ReadShort);
		L.RegFunction("ReadLong", ReadLong);
		L.RegFunction("ReadFloat", ReadFloat);
		L.RegFunction("ReadDouble", ReadDouble);
		L.RegFunction("ReadString", ReadString);
		L.RegFunction("ReadBytes", ReadBytes);
		L.RegFunction("ReadBuffer", ReadBuffer);
		L.RegFunction("ToBytes", ToBytes);
		L.RegFunction("Flush", Flush);
		// New is the Lua-side constructor, so scripts create buffers with ByteBuffer.New() or
		// ByteBuffer.New(bytes) instead of a C# new.
		L.RegFunction("New", _CreateCore_Net_ByteBuffer);
		// Maps Lua's tostring on a buffer to ToLua's generic op_ToString handler.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// This attribute lets the static method be handed to native Lua as a callback under
	/// ahead-of-time compilation, and every callback below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCore_Net_ByteBuffer(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments, and that count picks the overload. With 0
			// an empty buffer is built, with 1 a byte[] is read from index 1 and wrapped, and any
			// other count raises a Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Core.Net.ByteBuffer obj = new Core.Net.ByteBuffer();
				// Leaves the new object on the stack, and returning 1 tells Lua there is one
				// result to collect.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				Core.Net.ByteBuffer obj = new Core.Net.ByteBuffer(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Net.ByteBuffer.New");
			}
		}
		catch (System.Exception e)
		{
			// Any C# exception, including a failed argument check, is passed to toluaL_exception
			// so it reaches the script as a Lua error instead of crossing the native boundary.
			// Every callback in this class ends this way.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount requires exactly one value, the buffer, so a call with extra
			// arguments fails instead of ignoring them.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that index 1 holds a ByteBuffer. That is where Lua's colon
			// syntax, as in buf:Close(), puts the receiver.
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			obj.Close();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteByte(System.IntPtr L)
	{
		try
		{
			// Two values are required: the buffer at index 1 and the value at index 2, as in
			// buf:WriteByte(65).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// luaL_checknumber yields a double, so the cast to byte drops any fraction, and 65.9
			// is written as 65.
			System.Byte arg0 = (System.Byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteByte(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// Uses the same double-to-integer cast as WriteByte, so 7.5 becomes 7.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteInt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// The Lua number is cast to an unsigned 16-bit ushort, so 300.2 reaches WriteShort as
			// 300.
			System.UInt16 arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteShort(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteLong(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// tolua_checkint64 reads a 64-bit integer instead of going through luaL_checknumber. A
			// double cannot hold every long exactly, and above 2^53 neighbouring values would
			// collapse into one.
			System.Int64 arg0 = (long)LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.WriteLong(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// Narrowing the double to a float can round, so 0.1 is stored as the nearest
			// single-precision value.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteFloat(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// A double maps directly from the Lua number with no narrowing.
			System.Double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteDouble(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// CheckString takes the string at index 2; how ByteBuffer encodes it is decided in
			// WriteString, not here.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.WriteString(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// The byte array comes from index 2 through CheckByteBuffer, the same reader the
			// one-argument constructor uses.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
			obj.WriteBytes(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBuffer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// Index 2 must hold a LuaStringBuffer object, checked by CheckObject in the same way
			// as the buffer at index 1.
			LuaStringBuffer arg0 = (LuaStringBuffer)LuaInterface.ToLua.CheckObject<LuaStringBuffer>(L, 2);
			obj.WriteBuffer(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadByte(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// The byte is pushed with lua_pushnumber, so it arrives in Lua as a number from 0 to
			// 255.
			System.Byte o = obj.ReadByte();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			System.Int32 o = obj.ReadInt();
			// Unlike the other numeric reads here, the int is pushed with lua_pushinteger.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// The value is read as a ushort, so the Lua result is never negative and falls between
			// 0 and 65535.
			System.UInt16 o = obj.ReadShort();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadLong(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			System.Int64 o = obj.ReadLong();
			// tolua_pushint64 keeps all 64 bits, matching how WriteLong reads its argument; a
			// plain Lua number could lose the low bits of a large value.
			LuaInterface.LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			System.Single o = obj.ReadFloat();
			// The float widens to a double for Lua without any loss.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			System.Double o = obj.ReadDouble();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			System.String o = obj.ReadString();
			// lua_pushstring hands the C# string to Lua, and the result count is 1 whatever the
			// string holds.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// Lua passes no length here, so how many bytes are consumed is decided entirely inside
			// ByteBuffer.ReadBytes.
			byte[] o = obj.ReadBytes();
			// ToLua.Push converts the byte[] for Lua, and ToBytes below uses the same call.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReadBuffer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			LuaStringBuffer o = obj.ReadBuffer();
			// The LuaStringBuffer is pushed as an object of that type, so it passes the
			// CheckObject test in WriteBuffer if a script hands it back.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// The array from ByteBuffer.ToBytes is returned to Lua as the single result.
			byte[] arg0 = obj.ToBytes();
			LuaInterface.ToLua.Push(L, arg0);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Flush(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Core.Net.ByteBuffer obj = (Core.Net.ByteBuffer)LuaInterface.ToLua.CheckObject<Core.Net.ByteBuffer>(L, 1);
			// Flush, like Close, returns 0, so a Lua call to either one yields no values.
			obj.Flush();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
