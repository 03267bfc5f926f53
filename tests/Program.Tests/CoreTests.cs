using System.Collections.Generic;
using Branobex.Events;
using Branobex.Utils;
using Core;
using UnityEngine;
using Xunit;
using Event = Branobex.Events.Event;

namespace Program.Tests
{
    public class CoreTests : PlayerTest
    {
        /// <summary>Feeds the timers every frame, as Engine.Update does.</summary>
        class TickFeeder : MonoBehaviour
        {
            void Update()
            {
                TickManager.GetIns().Update(Time.deltaTime);
            }
        }

        [Fact]
        public void TimerFiresAfterItsDelayAsOftenAsItsRepeatThenCompletes()
        {
            new GameObject("Engine").AddComponent<TickFeeder>();
            List<string> calls = new List<string>();
            Timer timer = new Timer(0.5f, 3);
            timer.timerHandler = d => calls.Add("tick@" + Time.time.ToString("0.0"));
            timer.completeHandler = () => calls.Add("done");

            PlayerLoop.RunFrames(20, 0.1f);

            Assert.Equal(new[] { "tick@0.6", "tick@1.1", "tick@1.6", "done" }, calls);
            Assert.False(timer.isValid);
        }

        [Fact]
        public void PausedTimerDoesNotFireAndUnregisteredTimerIsDropped()
        {
            new GameObject("Engine").AddComponent<TickFeeder>();
            int fired = 0;
            Timer paused = new Timer(0.1f) { timerHandler = d => fired++, isPause = true };
            Timer removed = new Timer(0.1f) { timerHandler = d => fired += 100 };
            TickManager.GetIns().UnRegister(removed);

            PlayerLoop.RunFrames(10, 0.1f);
            Assert.Equal(0, fired);

            paused.isPause = false;
            PlayerLoop.RunFrames(3, 0.1f);
            Assert.True(fired >= 1 && fired < 100);
            TickManager.GetIns().UnRegister(paused);
        }

        [Fact]
        public void DispatcherCallsListenersLastAddedFirstUntilRemoved()
        {
            EventDispatcher dispatcher = new EventDispatcher();
            List<string> calls = new List<string>();
            EventDispatcher.OnEventHandler first = e => calls.Add("first:" + e.type);
            EventDispatcher.OnEventHandler second = e => calls.Add("second:" + e.type);
            dispatcher.AddEventListener("net", first);
            dispatcher.AddEventListener("net", second);
            dispatcher.AddEventListener("net", first);

            dispatcher.DispatchEvent(new Event("net"));
            dispatcher.DispatchEvent(new Event("other"));
            Assert.Equal(new[] { "second:net", "first:net" }, calls);

            dispatcher.RemoveEventListener("net", second);
            calls.Clear();
            dispatcher.DispatchEvent(new Event("net"));
            Assert.Equal(new[] { "first:net" }, calls);

            // A listener that removes an earlier one runs once, and the removed one not at all.
            EventDispatcher.OnEventHandler remover = e => { calls.Add("remover"); dispatcher.RemoveEventListener("net", first); };
            dispatcher.AddEventListener("net", second);
            dispatcher.AddEventListener("net", remover);
            calls.Clear();
            dispatcher.DispatchEvent(new Event("net"));
            Assert.Equal(new[] { "remover", "second:net" }, calls);
        }

        [Fact]
        public void RemovingByTargetDropsEveryHandlerOfThatObject()
        {
            EventDispatcher dispatcher = new EventDispatcher();
            List<string> calls = new List<string>();
            Recorder a = new Recorder(calls, "a"), b = new Recorder(calls, "b");
            dispatcher.AddEventListener("x", a.On);
            dispatcher.AddEventListener("y", a.On);
            dispatcher.AddEventListener("x", b.On);

            dispatcher.RemoveEventListener(a);
            dispatcher.DispatchEvent(new Event("x"));
            dispatcher.DispatchEvent(new Event("y"));
            Assert.Equal(new[] { "b" }, calls);
        }

        class Recorder
        {
            readonly List<string> calls;
            readonly string name;

            public Recorder(List<string> calls, string name)
            {
                this.calls = calls;
                this.name = name;
            }

            public void On(Event e)
            {
                calls.Add(name);
            }
        }

        [Fact]
        public void ObjectPoolHandsBackAReturnedInstanceCleared()
        {
            ObjectPool.Clear();
            Event e = ObjectPool.GetInstance<Event>();
            e.type = "used";
            ObjectPool.ReturnInstance(e);
            ObjectPool.ReturnInstance(e);

            Event again = ObjectPool.GetInstance<Event>();
            Assert.Same(e, again);
            Assert.Null(again.type);
            Assert.NotSame(e, ObjectPool.GetInstance<Event>());
        }
    }
}
