using System;

namespace The_Sidewalk {
    /// <summary>
    /// One stretch of the street: a shop where ishop is true, plain sidewalk where it is false.
    /// </summary>
    class Shop {
        public bool ishop { get; private set; }
        public Shop(bool ishop) {
            this.ishop = ishop;
        }

        public void Draw() {
            Console.WriteLine(" ________");
            Console.WriteLine("|  SHOP  |");
            Console.WriteLine("|__[]____|");
        }

        public void DrawGui() {
            if (ishop) {
                Console.WriteLine("Press Enter to walk on.");
                Console.ReadLine();
            }
        }
    }
}
