    /*
     * Describes one audio entry by id, name, asset string and a loop flag, each a read-write
     * property with no checks.
     */
    using UnityEngine;
    using LitJson;

    public class AudioModel
    {
        private int id;
        private string name;
        private string asset;

        /// <summary>
        /// isLoop is an int rather than a bool; callers decide what its values mean.
        /// </summary>
        private int isLoop;
        



        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public int IsLoop 
        { 
            get {return this.isLoop;}
            set {this.isLoop = value;}
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Asset
        {
            get { return this.asset; }
            set { this.asset = value; }
        }

    }
