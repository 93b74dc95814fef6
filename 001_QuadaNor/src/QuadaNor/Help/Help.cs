namespace QuadaNor.Help { }
