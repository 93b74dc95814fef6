namespace CompateTreeEffect.Domain { }
