// The Unity player's part for the game's scripts: the build's scene list, each scene's objects as
// its references would be wired, and typed commands in place of a player's taps, one a line on
// standard input, each followed by a frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CoverShooter;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Hands Build to SceneManager as its builder, so every scene load calls back here to make that
    /// scene's objects; Run turns each input line into an action followed by frames, and Script and
    /// Made fill the scripts' empty reference fields.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The order sets each scene's build index: LoadScene(0) in Start means MainMenu, and a
        /// script that loads by number gets the scene at that position.
        /// </summary>
        public static readonly string[] BuildScenes = { "MainMenu", "Scenes", "LevelSelection", "LevelSelection1", "GamePlay", "Store" };
        /// <summary>
        /// Seconds per frame; "wait 1" runs 1 / (1/30) = 30 frames.
        /// </summary>
        public const float FrameTime = 1f / 30;
        /// <summary>
        /// Set when Application.quitting fires; it ends both the input loop in Main and the frame
        /// loop in Run, and Start clears it.
        /// </summary>
        public static bool quit;

        // The "/N" total that GamePlay.Start shows for each level, the enemies its group holds.
        private static readonly int[] enemyCounts = { 3, 3, 4, 4, 5, 7, 8, 9, 9, 8, 8, 10, 3, 4, 4, 4, 5, 7, 8, 9, 9, 10, 10, 12 };

        static Program()
        {
            Application.quitting += () => quit = true;
        }

        public static void Main()
        {
            // A missing file means no saved values; they are written back only after the loop
            // ends, so a process that is killed keeps none of the session's changes.
            PlayerPrefs.Load("playerprefs.txt");
            Start();
            string line;
            while (!quit && (line = Console.ReadLine()) != null)
                Run(line);
            PlayerPrefs.Save();
        }

        /// <summary>Loads MainMenu and runs its first frame.</summary>
        public static void Start()
        {
            quit = false;
            SceneManager.scenes = BuildScenes;
            SceneManager.builder = Build;
            // LoadScene(0) only marks the scene as pending, so the builder has to be set first;
            // this RunFrame then builds MainMenu and sends its Start messages.
            SceneManager.LoadScene(0);
            SceneManager.RunFrame(FrameTime);
        }

        public static void Run(string line)
        {
            // Empty entries are dropped, so repeated spaces do no harm; a blank line has no first
            // word and falls to the unknown-command error, yet its frame still runs.
            var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Every command is followed by one frame unless "wait" replaces the count.
            int frames = 1;
            try
            {
                switch (word.FirstOrDefault())
                {
                    case "click":
                        Click(word[1], word.Length > 2 ? string.Join(" ", word.Skip(2)) : null);
                        break;
                    case "wait":
                        // Seconds become whole frames: "wait 4.8" gives 4.8 / (1/30) = 144 frames,
                        // and "wait 0" gives none.
                        frames = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) / FrameTime);
                        break;
                    case "hit":
                        // Find needs the object to be active; the Hit goes to every script on it
                        // that has an OnHit method.
                        Find(word[1]).SendMessage("OnHit", new Hit { Damage = float.Parse(word[2], CultureInfo.InvariantCulture) });
                        break;
                    case "key":
                        // Only the frame that follows sees the key, since RunFrame clears
                        // Input.keyUp at its end.
                        Input.keyUp = Enum.Parse<KeyCode>(word[1]);
                        break;
                    case "show":
                        Show();
                        break;
                    default:
                        throw new ArgumentException("unknown command");
                }
            }
            catch (Exception e)
            {
                // A missing word, a bad number or an unknown key lands here; the inner exception
                // comes first, so an error thrown inside an invoked script method shows its own
                // message rather than the reflection wrapper's.
                Console.WriteLine("bad command '" + line + "': " + (e.InnerException ?? e).Message);
            }
            for (int i = 0; i < frames && !quit; i++)
                SceneManager.RunFrame(FrameTime);
        }

        /// <summary>An active object of the loaded scene by its name.</summary>
        public static GameObject Find(string name)
        {
            // When several active objects share a name, the one made first in the scene wins.
            return SceneManager.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy)
                ?? throw new ArgumentException("no active object " + name);
        }

        /// <summary>The button whose OnClick is the public method of that name of a script in the scene.</summary>
        private static void Click(string name, string text)
        {
            // Scripts are tried in the order their objects were made, including scripts on
            // inactive objects, and only the first match is called.
            foreach (var script in SceneManager.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()))
            {
                // DeclaredOnly means a method that a script only inherits is never matched.
                var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                var parameters = method?.GetParameters();
                // Only void methods with no parameter or a single string parameter qualify; a
                // method of that name with any other shape is passed over and the search goes on.
                if (method == null || method.ReturnType != typeof(void) || parameters.Length > 1 || parameters.Any(p => p.ParameterType != typeof(string)))
                    continue;
                // The words after the method name become the string; without them, the parameter's
                // declared default is passed.
                method.Invoke(script, parameters.Length == 0 ? null : new[] { text ?? parameters[0].DefaultValue });
                return;
            }
            throw new ArgumentException("no button " + name);
        }

        private static void Show()
        {
            Console.WriteLine("scene " + BuildScenes[SceneManager.loadedIndex]);
            // Only objects active in the hierarchy are listed here, while the Text lines below
            // include inactive objects too.
            Console.WriteLine("  active: " + string.Join(" ", SceneManager.objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
            foreach (var text in SceneManager.objects.SelectMany(o => o.GetComponents<Text>()))
                Console.WriteLine("  " + text.gameObject.name + ": " + text.text);
            // Keys print in the sorted dictionary's ordinal order, and invariant culture makes
            // floats use a dot.
            Console.WriteLine("  prefs: " + string.Join(" ", PlayerPrefs.values.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }

        /// <summary>Makes the objects of a scene of the build.</summary>
        private static void Build(string scene)
        {
            switch (scene)
            {
                case "MainMenu":
                    Script<MainMenu>(new GameObject("MainMenu"));
                    Script<StartAppBackPlugin>(new GameObject("StartAppBackPlugin"));
                    break;
                case "Scenes":
                    Script<Scenes>(new GameObject("Scenes"));
                    break;
                case "LevelSelection":
                    Script<Level>(new GameObject("Level"));
                    break;
                case "LevelSelection1":
                    Script<LevelSel1>(new GameObject("LevelSel1"));
                    break;
                case "Store":
                    Script<Store>(new GameObject("Store"));
                    break;
                case "GamePlay":
                    BuildGamePlay();
                    break;
            }
        }

        private static void BuildGamePlay()
        {
            // The player is tagged so that lookups by tag find it. Its health bar is set before
            // the empty fields are filled, so CharacterHealth gets this bar rather than one of its
            // own.
            var player = new GameObject("player") { tag = "Player" };
            Script<CharacterHealth>(player, h => h.S_Health = new GameObject("S_Health"));
            Script<CharacterMotor>(player);
            player.AddComponent<Animator>();

            var gamePlay = Script<GamePlay>(new GameObject("GamePlay"));
            // Script filled mainCamera and planeMat with fresh objects; the components added here
            // are the ones the tests read through them.
            gamePlay.mainCamera.AddComponent<ThirdPersonCamera>();
            gamePlay.planeMat.AddComponent<MeshRenderer>();
            for (int level = 1; level <= enemyCounts.Length; level++)
            {
                // Each level has a public GameObject field, l1 to l24. Script named that object
                // after its field, so for level 8 group.name is "l8", and Made created it hidden.
                var group = (GameObject)typeof(GamePlay).GetField("l" + level).GetValue(gamePlay);
                // Level 8 reads enemyCounts[7] = 9 and makes l8_enemy1 to l8_enemy9.
                for (int i = 1; i <= enemyCounts[level - 1]; i++)
                {
                    var enemy = new GameObject(group.name + "_enemy" + i) { tag = "Enemy" };
                    // Parenting under the group keeps each enemy inactive in the hierarchy while
                    // its group is hidden, and a Destroy of the group removes the enemies with it.
                    enemy.transform.parent = group.transform;
                    var bar = new GameObject(enemy.name + "_S_Health");
                    bar.transform.parent = enemy.transform;
                    Script<CharacterHealth>(enemy, h => h.S_Health = bar);
                    Script<DestroyEnemy>(enemy, d => d.enemy = enemy);
                }
            }
            Script<Extra>(new GameObject("Extra"));
            // GunChange is given the real player; left empty, Script would give it an unrelated
            // empty object named player.
            Script<GunChange>(new GameObject("GunChange"), g => g.player = player);
            Script<Timer>(new GameObject("Timer"));
        }

        /// <summary>
        /// Adds a script, sets what the scene names, and gives every other GameObject, Text or
        /// Material field that is still empty an object of its own, named after the field.
        /// </summary>
        private static T Script<T>(GameObject owner, Action<T> set = null) where T : MonoBehaviour
        {
            // The set action runs before any filling, so every field it assigns is kept as given.
            var script = owner.AddComponent<T>();
            set?.Invoke(script);
            // Only public instance fields that are still null are filled. Each script gets its own
            // object even when another script has a field of the same name, so names can repeat
            // and Find picks the earlier active one.
            foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null))
            {
                // A Material is named after its field but is not a GameObject, so it never joins
                // the scene's objects; fields of any other type stay null.
                if (field.FieldType == typeof(Material))
                    field.SetValue(script, new Material { name = field.Name });
                else if (field.FieldType == typeof(GameObject))
                    field.SetValue(script, Made(field.Name));
                else if (field.FieldType == typeof(Text))
                    field.SetValue(script, Made(field.Name).AddComponent<Text>());
            }
            return script;
        }

        /// <summary>
        /// The enemy groups, the environments, the loading and purchase panels and what the
        /// instruction panel of a level-selection screen covers start hidden.
        /// </summary>
        private static GameObject Made(string name)
        {
            var made = new GameObject(name);
            // The whole name must match. "l8", "environment12", "purchasePanel" and
            // "purchasedFailPanel" start hidden, while "level2", "purchase_Health_btn" and a bare
            // "l" stay shown.
            made.SetActive(!Regex.IsMatch(name, @"^(l[0-9]+|environment[0-9]+|loadingPanel|purchas\w*Panel|healthPurchasePanel|levelpanel|levelBack|levelText)$"));
            return made;
        }
    }
}
