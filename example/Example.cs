/*
 * Builds a scene with a Pause menu listed in a menu manager, a target at (3, 0, 4), and an agent
 * whose machine first sets its destination from the target. Once HasReachedTarget holds, the
 * machine switches to a state that deactivates Pause. The script then runs three frames, printing
 * state, position, destination, menu and trigger each time. The stub agent never moves, so the
 * loop puts it on its destination between frames.
 */
#:project ../src/Assembly-CSharp.csproj
// Plays the engine's part: builds a small scene and plays three frames.
using elbeRo.StateMachine;
using elbeRo.StateMachine.Actions.NavMeshAgent;
using elbeRo.StateMachine.Actions.UI;
using elbeRo.StateMachine.Conditions.NavMeshAgent;
using elbeRo.StateMachine.Parameters;
using elbeRo.UI.Window;
using UnityEngine;

Menu pause = new GameObject("Pause").AddComponent<Menu>();
new GameObject("Menus").AddComponent<MenuManager>().Set("menus", new[] { pause });
GameObject target = new GameObject("Target");
target.transform.position = new Vector3(3, 0, 4);
GameObject agent = new GameObject("Agent");
NavMeshAgent navMeshAgent = agent.AddComponent<NavMeshAgent>();
TriggerParameter closed = new TriggerParameter();
// Its transition's target 1 is the index of close in the states array given below.
FiniteStateMachine.State walk = new FiniteStateMachine.State()
	.Set("actions", new[] { agent.AddComponent<SetDestination>().Set("target", new GameObjectParameter().Set("value", target)) })
	.Set("transitions", new[] { new FiniteStateMachine.Transition().Set("conditions", new[] { agent.AddComponent<HasReachedTarget>().Set("equals", true) }).Set("target", 1) });
// Its finished trigger forwards to closed, which the printout reads.
FiniteStateMachine.State close = new FiniteStateMachine.State()
	.Set("actions", new[] { agent.AddComponent<DeactivateMenu>().Set("menuName", "Pause").Set("finishedTrigger", new TriggerParameter().Set("parameter", closed)) });
FiniteStateMachine machine = agent.AddComponent<FiniteStateMachine>().Set("states", new[] { walk, close });

for (int frame = 1; frame <= 3; frame++) {
	PlayerLoop.Update();
	Console.WriteLine($"{frame}: {(machine.CurrentState == walk ? "walk" : "close")}, at {Show(agent.transform.position)} to {Show(navMeshAgent.destination)}, menu open {pause.gameObject.activeSelf}, trigger {closed.Value}");
	agent.transform.position = navMeshAgent.destination;
}

static string Show(Vector3 v) {
	return $"({v.x}, {v.y}, {v.z})";
}
