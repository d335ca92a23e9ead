/*
 * Counts one walker's steps, starting at zero, and draws the walker with legs that alternate on
 * each step.
 */
using System;

namespace The_Sidewalk {
    class Walker {
        public String name { get; private set; }
        public int steps { get; private set; }
        public Walker(String name) {
            this.name = name;
        }

        public void Update() {
            steps++;
        }

        public void Draw() {
            Console.WriteLine(" o  " + name);
            Console.WriteLine("/|\\");
            // Step 0 draws spread legs and step 1 joined ones.
            Console.WriteLine(steps % 2 == 0 ? "/ \\" : " | ");
        }
    }
}
