/*
 * Creates the two walkers once, on first access, and hands every caller the same pair, so their
 * step counts are shared across the program.
 */
using System;

namespace The_Sidewalk {
    class GameMgr {
        private static GameMgr instance;
        public static GameMgr Instance {
            get {
                if (instance == null) {
                    instance = new GameMgr();
                }
                return instance;
            }
        }
        private GameMgr() {
            this.Male = new Walker("Male");
            this.Female = new Walker("Female");
        }
        public Walker Male { get; private set; }
        public Walker Female { get; private set; }

        public void printStats() {
            // Prints both counts on one line, male first, for example "Male steps: 3  Female
            // steps: 3".
            Console.WriteLine(Male.name + " steps: " + Male.steps + "  " + Female.name + " steps: " + Female.steps);
        }
    }
}
