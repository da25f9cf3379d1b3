all:
	dotnet build src -o bin
	gcc -shared -fPIC -o bin/libNwtSetup.dll.so stubs/NwtSetup.c

test: all
	bash tests/run.sh

.PHONY: all test
