// Stand-in for the Unity engine (not Unity itself): the host side that a test or the example uses
// to run the scripts frame by frame, as Unity's player loop would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<(GameObject target, float due)> destroys = new List<(GameObject, float)>();
        internal static string pendingScene, activeScene;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var script in Scripts().Where(s => !s.started && Runs(s)))
            {
                script.started = true;
                script.Send("Start");
            }

            foreach (var body in objects.Where(o => o.active).SelectMany(o => o.components.OfType<Rigidbody2D>()))
                body.transform.position += (Vector3)body.velocity * deltaTime;
            // Every pair of enabled colliders on active objects is tested as axis-aligned boxes,
            // and only OnTriggerEnter2D is sent, for pairs that did not overlap the frame before.
            // Neither side needs a Rigidbody2D or a trigger flag, unlike Unity, where one collider
            // of the pair must have a Rigidbody2D.
            var colliders = objects.Where(o => o.active).SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (Overlap(colliders[i], colliders[j])) now.Add((colliders[i], colliders[j]));
            var entered = now.Where(pair => !touching.Contains(pair)).ToList();
            touching = now;
            foreach (var (a, b) in entered)
            {
                Enter(a, b);
                Enter(b, a);
            }

            foreach (var script in Scripts().Where(s => s.started && Runs(s)))
                script.Send("Update");

            var dueInvokes = invokes.Where(i => i.due <= Time.time).ToList();
            invokes.RemoveAll(i => i.due <= Time.time);
            foreach (var (target, method, _) in dueInvokes)
                if (!target.gameObject.gone) target.Send(method);

            var dueDestroys = destroys.Where(d => d.due <= Time.time).ToList();
            destroys.RemoveAll(d => d.due <= Time.time);
            foreach (var (target, _) in dueDestroys) target?.Kill();

            if (pendingScene != null)
            {
                foreach (var o in objects.Where(o => !o.kept).ToList()) o.Kill();
                activeScene = pendingScene;
                pendingScene = null;
            }
        }

        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            destroys.Clear();
            touching.Clear();
            pendingScene = activeScene = null;
            Time.time = 0;
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        static bool Runs(Behaviour b) => b.enabled && b.gameObject.active && !b.gameObject.gone;

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 d = a.transform.position - b.transform.position;
            return Math.Abs(d.x) < (a.size.x + b.size.x) / 2 && Math.Abs(d.y) < (a.size.y + b.size.y) / 2;
        }

        // OnTriggerEnter2D on each script of a's object, while both colliders are still in play.
        static void Enter(Collider2D a, Collider2D b)
        {
            foreach (var script in a.gameObject.components.OfType<MonoBehaviour>().ToList())
                if (Runs(a) && Runs(b)) script.Send("OnTriggerEnter2D", b);
        }
    }
}
