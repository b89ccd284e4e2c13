using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace EvviRex.Object.Processor.Building
{
    /// <summary>
    /// Building textures in named groups, kept in a .bt2 (or .btc) XML file.
    /// </summary>
    public class TextureConfiguration
    {
        public Dictionary<string, List<BuildingTexture>> Textures { get; set; } = new Dictionary<string, List<BuildingTexture>>();

        public void AddTexture(BuildingTexture texture, string group)
        {
            if (!Textures.ContainsKey(group))
            {
                Textures[group] = new List<BuildingTexture>();
            }

            Textures[group].Add(texture);
        }

        /// <summary>
        /// Moves the texture from fromGroup, when it is there, to toGroup; a group left empty goes.
        /// </summary>
        public void MoveTexture(BuildingTexture texture, string fromGroup, string toGroup)
        {
            if (!Textures[fromGroup].Remove(texture))
            {
                return;
            }

            if (Textures[fromGroup].Count == 0)
            {
                Textures.Remove(fromGroup);
            }

            AddTexture(texture, toGroup);
        }

        public void Save(string file)
        {
            using (FileStream stream = File.Create(file))
            {
                new DataContractSerializer(typeof(TextureConfiguration)).WriteObject(stream, this);
            }
        }

        public static TextureConfiguration Load(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                return (TextureConfiguration)new DataContractSerializer(typeof(TextureConfiguration)).ReadObject(stream);
            }
        }
    }
}
