using UnityEngine;

public class ModifiersDatabase : MonoBehaviour {
    public Modifier[] Modifiers; // os modificadores, acessados pela posição idModifier
}
